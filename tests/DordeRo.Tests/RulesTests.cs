// Page ranges, the repair object parser (managed half), DuplicateDictionary,
// the engine-error mapping, the licence API, platform start-up and logging.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using DordeRo.Configuration;
using DordeRo.Pdf;
using DordeRo.Pdf.Repair;
using DordeRo.Plumbing;
using DordeRo.Services;
using DordeRo.Services.Plumbing;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace DordeRo.Tests
{
    public class RulesTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "rules_" + Guid.NewGuid().ToString("N"));
        public RulesTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

        // The parser, DuplicateDictionary and the engine's objects are internal: reached by reflection.
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static readonly Assembly Lib = typeof(PageRange).Assembly;
        static object Call(object o, string name, params object[] a) =>
            (o as Type ?? o.GetType()).InvokeMember(name, Any | BindingFlags.InvokeMethod, null, o is Type ? null : o, a);
        static object Make(string type, params object[] a) => Activator.CreateInstance(Lib.GetType(type, true), Any, null, a, null);
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        // ---- Page ranges ----
        [Theory]
        [InlineData("1-3,5", 10, "1,2,3,5")]
        [InlineData("4", 10, "4")]
        [InlineData("2-9", 4, "2,3,4")]
        public void PageRange_ParsesToPageNumbers(string text, int max, string pages)
        {
            using (var r = PageRange.Parse(text))
            using (var a = r.ToArray(max))
                Assert.Equal(pages, string.Join(",", a));
            Assert.True(PageRange.TryParse(text, out var t));
            using (t) using (var a = t.ToArray(max)) Assert.Equal(pages, string.Join(",", a));
        }

        [Theory]
        [InlineData("abc")]
        [InlineData("1-a")]
        public void PageRange_RefusesBadInput(string text)
        {
            Assert.Throws<FormatException>(() => PageRange.Parse(text));
            Assert.False(PageRange.TryParse(text, out var r));
            Assert.Null(r);
        }

        // Ranges made from pages, from a document and from the model's selection (empty with none selected).
        [Fact]
        public void PageRange_FromPagesDocumentAndSelection()
        {
            string pdf = Path.Combine(dir, "four.pdf");
            var b = new UglyToad.PdfPig.Writer.PdfDocumentBuilder();
            for (int i = 0; i < 4; i++) b.AddPage(UglyToad.PdfPig.Content.PageSize.A4);
            File.WriteAllBytes(pdf, b.Build());
            using (var r = new PageRange(new PagesArray { 2, 4 })) Assert.Equal("2,4", r.ToString());
            using (var d = new PdfDocument(pdf)) { d.Open(); using (var r = new PageRange(d)) Assert.Equal("1-4", r.ToString()); }
            using (var m = new DordeRo.Model.Pdf.Pages.PagesModelBase())
            {
                m.OpenPDF(pdf);
                Assert.Equal("", m.SelectedPageRange.ToString());
                m.Selection = new PagesArray { 0, 1, 3 };
                Assert.Equal("1-2,4", m.SelectedPageRange.ToString());
            }
        }

        // Word to PDF takes a continuous range ("1-2" of a 3-page document) and refuses one with a gap.
        [Fact]
        public void PageRange_ContinuousRangeConvertsWithWord()
        {
            string docx = Path.Combine(dir, "long.docx"), pdf = Path.Combine(dir, "long.pdf");
            using (var d = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Create(docx, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                d.AddMainDocumentPart().Document = new W.Document(new W.Body(Enumerable.Range(1, 120).Select(i => new W.Paragraph(new W.Run(new W.Text("line " + i))))));
            using (var c = new DordeRo.Pdf.Converters.WordToPdfConverter { PageRange = PageRange.Parse("1-2") })
            {
                c.AddSourceFile(docx);
                Assert.Equal(DordeRo.Converters.Plumbing.ConversionStatus.Success, c.ConvertTo(pdf, true));
                c.PageRange = PageRange.Parse("1,3");
                Assert.Equal(OfficeToPdfTests.R("ConvertNeedsContinuous"), Assert.Throws<InvalidOperationException>(() => c.ConvertTo(pdf, true)).Message);
            }
            using (var p = UglyToad.PdfPig.PdfDocument.Open(pdf)) Assert.Equal(2, p.NumberOfPages);
        }

        // ---- The repair object parser, reading bytes the engine's RepairXRef holds ----
        static PdfObjectBits Parse(string pdf, out IList refs)
        {
            var h = (IntPtr)Call(Lib.GetType("DordeRo.NativeStandIn.Store", true), "New", "RepairXRef");
            var held = (IntPtr)Call(Lib.GetType("DordeRoNativePINVOKE", true), "DordeRo_Pdf_Repair_RepairXRef_GetBytes", new HandleRef(null, h));
            using (var b = (BytesArray)Make("DordeRo.BytesArray", held, false))
                foreach (var c in Latin1.GetBytes(pdf)) b.Add(c);
            // Length is the offset of the object's last byte, as DetectStream and Parse read it.
            var bits = new PdfObjectBits((RepairXRef)Make("DordeRo.Pdf.Repair.RepairXRef", h, true, false)) { Length = pdf.Length - 1 };
            refs = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(Lib.GetType("DordeRo.Pdf.Repair.RepairReference", true)));
            Call(bits, "Parse", refs);
            return bits;
        }

        static object Parsed(PdfObjectBits bits) => typeof(PdfObjectBits).GetProperty("ParsedObject", Any).GetValue(bits);

        static string Write(object o)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            Call(o, "Write", w, true);
            w.Flush();
            return Latin1.GetString(ms.ToArray());
        }

        [Theory]
        [InlineData("[1 -2 .5 2.50 /Na#20me true false null]\n", "[+1 -2 .5 2.5/Na#20me true false null]")]
        [InlineData("% note\n<</Type /Page /Kids [3 0 R] /Count 1 /Count 2>>\n", "<</Type/Page/Kids[3\t0\tR]/Count +2>>")]
        [InlineData("(a\\(b\\)\\101\\n\\\ncd)\n", "(a\\(b\\)A\\ncd)")]
        [InlineData("(\u00FE\u00FF\u0000A\u0000B)\n", "(AB)")]
        [InlineData("(\u0080)\n", "(\u0080)")]
        [InlineData("<48 65 6C6c 6F>\n", "(Hello)")]
        [InlineData("<414>\n", "(A@)")]
        public void RepairParser_ReadsAndWritesObjects(string pdf, string written)
        {
            var bits = Parse(pdf, out _);
            Assert.True(bits.ParseSuccess);
            Assert.Equal(written, Write(Parsed(bits)));
            Assert.Equal(written, Write(Parsed(Parse(written + "\n", out _)))); // what it writes reads back the same
        }

        [Fact]
        public void RepairParser_CollectsReferencesAndFindsTheStream()
        {
            Parse("<</A 7 0 R /B [8 1 R 9]>>\n", out var refs);
            Assert.Equal("7 0,8 1", string.Join(",", refs.Cast<object>().Select(r => Call(r, "get_ObjectID") + " " + Call(r, "get_Generation"))));

            var s = "<</Length 5>>\nstream\r\nHello\nendstream\n";
            var bits = Parse(s, out _);
            Call(bits, "DetectStream");
            Assert.Equal("Hello", s.Substring(bits.StreamStart, bits.StreamLength));
        }

        [Theory]
        [InlineData("<<1 2>>\n")]
        [InlineData("[1 2\n")]
        [InlineData("(abc\n")]
        [InlineData("<4G>\n")]
        public void RepairParser_FailsOnBrokenObjects(string pdf)
        {
            Assert.False(Parse(pdf, out _).ParseSuccess);
        }

        // ---- DuplicateDictionary: the job processor's memory of recent job hashes ----
        [Fact]
        public void DuplicateDictionary_KeepsTheLatestHashesUpToItsSize()
        {
            var d = Make("DordeRo.Services.DuplicateDictionary", 2);
            Call(d, "Add", "a", 1);
            Call(d, "Add", "b", 2);
            Call(d, "Add", "a", 1); // seen again: a becomes the newest
            Call(d, "Add", "c", 3); // over the size: the oldest, b, goes
            Assert.Equal(new object[] { 1, -1, 3, -1 }, new[] { "a", "b", "c", null }.Select(k => Call(d, "GetId", k)).ToArray());
            Call(d, "RemoveId", 1);
            Assert.Equal(-1, Call(d, "GetId", "a"));
            Assert.Equal(3, Call(d, "GetId", "c"));

            var e = Make("DordeRo.Services.DuplicateDictionary", 2);
            Call(e, "Add", "a", 1);
            Call(e, "Add", "a", 2); // the same hash under another id: still one entry
            Call(e, "Add", "b", 3); // within the size: nothing goes
            Call(e, "RemoveId", 3);
            Assert.Equal(new object[] { 2, -1 }, new[] { "a", "b" }.Select(k => Call(e, "GetId", k)).ToArray());
        }

        // ---- The engine's value objects keep what they are made or set with; Matrix composes, comparisons order ----
        [Fact]
        public void ValueObjects_KeepTheirValuesComposeAndOrder()
        {
            using (var c = new Interop.Color(200, 10, 20, 255))
            using (var packed = new Interop.Color(0xFF0A0B0Cu))
            {
                c.setGreen(77);
                Assert.Equal(new byte[] { 200, 77, 20, 255, 10, 11, 12, 255 }, new[] { c.getRed(), c.getGreen(), c.getBlue(), c.getAlpha(), packed.getRed(), packed.getGreen(), packed.getBlue(), packed.getAlpha() });
                Assert.Equal(new[] { -1, 1, 0 }, new[] { Interop.Color.Compare(packed, c), c.CompareTo(packed), c.CompareTo(c) });
            }
            using (var r = new Interop.Rectangle(1, 2, 30, 40))
            using (var p = new Interop.Point(new System.Drawing.Point(3, 4)))
            using (var s = new Interop.Size(new System.Drawing.Size(5, 6)))
            using (var t = new Interop.TimeSpan(1, 2, 3))
            {
                r.setRight(31); p.setY(7); s.setX(8);
                Assert.Equal(new[] { 1, 2, 31, 40, 30, 38, 3, 7, 8, 6, 1, 2, 3, 62, 3723 }, new[] { r.getLeft(), r.getTop(), r.getRight(), r.getBottom(), r.getWidth(), r.getHeight(),
                    p.getX(), p.getY(), s.getX(), s.getY(), t.getHour(), t.getMinute(), t.getSecond(), t.getTotalMinutes(), t.getTotalSeconds() });
            }
            using (var a = new Interop.PointF(1.5f, 2)) using (var b = new Interop.PointF(1.5f, 3)) using (var f = new Interop.SizeF(2.5f, 4))
            {
                Assert.Equal(new[] { -1, 1 }, new[] { a.CompareTo(b), b.CompareTo(a) });
                b.setY(2);
                Assert.Equal(0, a.CompareTo(b));
                Assert.Equal(new[] { 1.5f, 2, 2.5f, 4 }, new[] { b.getX(), b.getY(), f.getX(), f.getY() });
            }
            using (var u = new Interop.Uri("http://example.org/")) Assert.Equal("http://example.org/", u.getUri());
            using (var d = new DordeRo.Pdf.Plumbing.PdfDate()) { d.SetUtcOffset(TimeSpan.FromMinutes(-330)); Assert.Equal(TimeSpan.FromMinutes(-330), d.GetUtcOffset()); }
            // Concat puts the given matrix first, ConcatRight after: identity scaled (2, 3), moved 5 along x first, then doubled.
            using (var m = new Interop.Matrix())
            using (var move = new System.Drawing.Drawing2D.Matrix(1, 0, 0, 1, 5, 0))
            using (var twice = new System.Drawing.Drawing2D.Matrix(2, 0, 0, 2, 0, 0))
            {
                m.Multi(2, 1, 1, 3); m.Concat(move); m.ConcatRight(twice);
                Assert.Equal(new float[] { 4, 0, 0, 6, 20, 0 }, new[] { m.A(), m.B(), m.C(), m.D(), m.Tx(), m.Ty() });
            }
            // SelectedArea keeps its page and area, made from a rectangle, a location and a size, or set.
            using (var area = new DordeRo.Converters.Plumbing.SelectedArea(2, new System.Drawing.Rectangle(10, 20, 30, 40)))
            using (var at = new DordeRo.Converters.Plumbing.SelectedArea(3, new System.Drawing.Point(1, 2), 5, 6))
            {
                Assert.Equal((2, new System.Drawing.Rectangle(10, 20, 30, 40), new System.Drawing.Point(10, 20), 30, 40), (area.Page, area.Area, area.Location, area.Width, area.Height));
                area.SetArea(new System.Drawing.Rectangle(0, 0, 7, 8)); area.Page = 4;
                Assert.Equal((4, new System.Drawing.Rectangle(0, 0, 7, 8)), (area.Page, area.Area));
                Assert.Equal((3, new System.Drawing.Rectangle(1, 2, 5, 6)), (at.Page, at.Area));
            }
        }

        // ---- engine errors reach the caller as the mapped exception types ----
        [Theory]
        [InlineData("licence", typeof(InvalidLicenseException), "InvalidLicense")]
        [InlineData("missing file", typeof(FileNotFoundException), null)]
        [InlineData("not a pdf", typeof(BadDataException), "BadDataOpeningFile")]
        [InlineData("target exists", typeof(FileAlreadyExistsException), "FileAlreadyExists")]
        [InlineData("bad index", typeof(ArgumentException), null)]
        public void EngineErrors_MapToTheirExceptionTypes(string kind, Type expected, string code)
        {
            string pdf = Path.Combine(dir, "a.pdf"), missing = Path.Combine(dir, "none.pdf");
            File.WriteAllText(pdf, "%PDF-1.4\nbroken\n");
            var acts = new Dictionary<string, Action> {
                ["licence"] = () => License.Import("<License/>"),
                ["missing file"] = () => new PdfDocument(missing).Open(),
                ["not a pdf"] = () => new PdfDocument(pdf).Open(),
                ["target exists"] = () => RepairXRef.Rebuild(pdf, pdf, false),
                ["bad index"] = () => { var x = new PagesArray()[3]; },
            };
            for (int i = 0; i < 2; i++) // the second call proves the first left nothing pending
            {
                var e = Record.Exception(acts[kind]);
                Assert.IsType(expected, e);
                if (e is FrameworkException f) Assert.Equal(code, f.RawMessage);
                if (e is FileNotFoundException) Assert.Contains(missing, e.Message);
            }
        }

        // ---- The licence API refuses every licence ----
        [Fact]
        public void Licence_RefusesEveryLicenceAndAnswersUnlicensed()
        {
            Assert.Throws<InvalidLicenseException>(() => License.Import("n", "e", "o", "code"));
            Assert.Throws<InvalidLicenseException>(() => License.Import("n", "e", "o", "code", "app"));
            Assert.Throws<InvalidLicenseException>(() => License.Import(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes("<License/>")))));
            Assert.Throws<InvalidLicenseException>(() => License.WebValidate("<License/>"));
            Assert.Throws<InvalidLicenseException>(() => License.CloudImport("<License/>"));
            Assert.Throws<InvalidLicenseException>(() => License.CloudImport("n", "e", "o", "code"));
            string newXml = "unchanged";
            Assert.Equal(LicenseState.Invalid, License.Validate("<License/>", ref newXml));
            Assert.Equal("unchanged", newXml);
            Assert.Equal(LicenseType.Invalid, License.Type);
            Assert.Equal(LicensePermissions.None, License.Permissions);
            Assert.False(License.ToolsOk() || License.FreeOk() || License.Allows(LicensePermissions.PdfTools));
        }

        // ---- Start-up, the worker's log and font-database options, log rotation ----
        [Fact]
        public void Installer_LoadsTheNativePlatformBesideTheLibrary()
        {
            Installer.InitializeNativePlatform();
            Installer.Initialize();
            Assert.True(Installer.Initialized);
            Assert.Equal(Path.GetDirectoryName(Lib.Location), Installer.NativePlatformDirectory);
            Assert.True(File.Exists(Path.Combine(Installer.NativePlatformDirectory, "libDordeRoNative.so")));
            Assert.False(Installer.FrameworkNeedsUnpacking());
            Assert.Contains(Installer.NativePlatform, new[] { NativePlatform.Linux64, NativePlatform.LinuxARM });
        }

        class Handler : JobHandler
        {
            public void Apply(params string[] kv) =>
                ProcessAdditionalJobOptions(Enumerable.Range(0, kv.Length / 2).Select(i => new JobEnvelope.JobEnvelopeData(kv[2 * i], kv[2 * i + 1])), null);
        }

        [Fact]
        public void JobHandler_TakesTheProcessorsLogAndFontDatabase()
        {
            string log = Path.Combine(dir, "jh.log"), fonts = Path.Combine(dir, "fonts.db"), other = Path.Combine(dir, "other.db");
            var h = new Handler();
            var l = Logging.Instance;
            try
            {
                h.Apply("LoggingRotSize", "1000", "Logging", log, "FontsDataBaseFile", fonts);
                Assert.Equal(log, l.Path);
                Assert.Equal(1 << 18, l.LogRotationSize); // a new log path starts from the default size
                Assert.Equal(fonts, DordeRo.Platform.Platform.GetFontsDataBaseFile());
                h.Apply("Logging", log, "LoggingRotSize", "1000");
                Assert.Equal(1000, l.LogRotationSize);
                DordeRo.Platform.Platform.SetFontsDataBaseFile(other);
                h.Apply("Logging", log, "FontsDataBaseFile", fonts); // unchanged values are not applied again
                Assert.Equal(1000, l.LogRotationSize);
                Assert.Equal(other, DordeRo.Platform.Platform.GetFontsDataBaseFile());
                h.Apply("Logging", "");
                Assert.False(l.IsLogging);
            }
            finally { l.Path = null; l.LogRotationSize = 256000; }
        }

        // The JobHandler's Logging option names the log, lines written through the library land in it, and the warning level is kept.
        [Fact]
        public void Logging_WritesLinesToTheLogAndKeepsTheWarningLevel()
        {
            string log = Path.Combine(dir, "logs", "lib.log");
            var l = Logging.Instance;
            try
            {
                new Handler().Apply("Logging", log, "LoggingWarningLevel", "force");
                Logging.WriteLine("first line");
                l.WriteLine("second line");
                Assert.Equal(log, DordeRo.Platform.Platform.GetLogFilename());
                Assert.Equal(WarningLevelType.force, l.WarningLevel);
                var lines = File.ReadAllLines(log);
                Assert.Equal(2, lines.Length);
                Assert.EndsWith("first line", lines[0]);
                Assert.EndsWith("second line", lines[1]);
            }
            finally { l.Path = null; l.WarningLevel = WarningLevelType.none; }
        }

        [Fact]
        public void Logging_RotatesTheLogOncePastItsSize()
        {
            string log = Path.Combine(dir, "app.log"), log1 = Path.Combine(dir, "app_1.log"), log2 = Path.Combine(dir, "app_2.log");
            var l = Logging.Instance;
            try
            {
                l.Path = log;
                l.LogRotationSize = 10;
                Assert.True(l.IsLogging);
                File.WriteAllText(log, "first, over ten");
                l.WriteLine("x");
                Assert.Equal("first, over ten", File.ReadAllText(log1));
                File.WriteAllText(log, "second, over ten");
                l.WriteLine("y");
                Assert.Equal("first, over ten", File.ReadAllText(log2));
                Assert.Equal("second, over ten", File.ReadAllText(log1));
                File.WriteAllText(log, "ten bytes!");
                l.WriteLine("z"); // at the limit: kept
                Assert.Equal("second, over ten", File.ReadAllText(log1));
            }
            finally { l.Path = null; l.LogRotationSize = 256000; }
            Assert.False(l.IsLogging);
        }
    }
}
