using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using DordeRo.Services;
using DordeRo.Services.Plumbing;
using Xunit;

namespace DordeRoJobHandler.Tests
{
    /// <summary>A custom job (JobEnvelope.RegisterCustomJobEnvelopeType): writes Text to a file, reports progress, sleeps SleepMs.</summary>
    public class TextJobEnvelope : JobEnvelope
    {
        public string Text { get; set; }
        public int SleepMs { get; set; }
        public string Echo { get; private set; }
        public int Pid { get; private set; }

        public override void Execute()
        {
            if (DoProgress) UpdateProgress(50);
            Thread.Sleep(SleepMs);
            string path = Path.Combine(OutputFolder, "job" + ID + ".txt");
            File.WriteAllText(path, Text);
            OutputPaths.Add(path);
            Echo = Text;
            Pid = Process.GetCurrentProcess().Id;
            Message = "wrote " + path;
            Status = JobStatus.Success;
        }

        protected override IEnumerable<JobEnvelopeData> GetJobOptions()
        {
            foreach (var o in base.GetJobOptions()) yield return o;
            yield return new JobEnvelopeData("Text", Text);
            yield return new JobEnvelopeData("SleepMs", SleepMs.ToString());
        }

        protected override void ProcessJobOption(JobEnvelopeData o)
        {
            if (o.Key == "Text") Text = o.Value;
            if (o.Key == "SleepMs") SleepMs = int.Parse(o.Value);
        }

        protected override IEnumerable<JobEnvelopeData> GetResults()
        {
            yield return new JobEnvelopeData("Echo", Echo);
            yield return new JobEnvelopeData("Pid", Pid.ToString());
            foreach (var r in base.GetResults()) yield return r;
        }

        protected override bool ProcessResult(JobEnvelopeData r)
        {
            if (r.Key == "Echo") Echo = r.Value;
            else if (r.Key == "Pid") Pid = int.Parse(r.Value);
            else return base.ProcessResult(r);
            return true;
        }
    }

    /// <summary>
    /// The handler side of a custom job: the stock handler knows only the types registered in its own
    /// process, so this host registers TextJobEnvelope and then runs DordeRo.JobHandler.exe (args[0]) from its Main.
    /// </summary>
    public static class HandlerHost
    {
        public static int Main(string[] args)
        {
            JobEnvelope.RegisterCustomJobEnvelopeType(typeof(TextJobEnvelope));
            return AppDomain.CurrentDomain.ExecuteAssembly(args[0]);
        }
    }

    /// <summary>Starts each worker (the JobHandler.exe JobProcessor found) through HandlerHost, and notes starts and kills.</summary>
    public class HostedJobProcessor : JobProcessor
    {
        public readonly List<Process> Started = new List<Process>();
        public int Killed;

        protected override Process StartWorkerProcess(WorkerProcess workerProcess, ProcessStartInfo startInfo)
        {
            startInfo.Arguments = "\"" + startInfo.FileName + "\"";
            startInfo.FileName = typeof(HandlerHost).Assembly.Location;
            var p = base.StartWorkerProcess(workerProcess, startInfo);
            lock (Started) Started.Add(p);
            return p;
        }

        protected override void OnWorkerKilled(WorkerProcess workerProcess) => Interlocked.Increment(ref Killed);
    }

    /// <summary>A handler process on its stdin/stdout, speaking the raw message frames.</summary>
    public sealed class Wire : IDisposable
    {
        const string Pre = "/\\Message/\\", End = "/\\/\\";
        public readonly Process Process;

        public Wire(string exe, string args = "")
        {
            Process = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
        }

        public void Send(string message) => Process.StandardInput.WriteLine(Pre + message + End);

        public string Read()
        {
            var t = Task.Run(() =>
            {
                string l;
                while ((l = Process.StandardOutput.ReadLine()) != null)
                    if (l.StartsWith(Pre) && l.EndsWith(End)) return l.Substring(Pre.Length, l.Length - Pre.Length - End.Length);
                return null;
            });
            Assert.True(t.Wait(5000), "no message from the handler");
            return t.Result;
        }

        public void Dispose() { try { if (!Process.HasExited) Process.Kill(); } catch (InvalidOperationException) { } }
    }

    public class JobHandlerTests : IDisposable
    {
        const string Special = "line1\nline2\r\n\\path\\ tabs\t\there ~x +1 ünï 中文";
        static readonly string Bin = Path.GetDirectoryName(typeof(JobEnvelope).Assembly.Location);
        static readonly string HandlerExe = Path.Combine(Bin, "DordeRo.JobHandler.exe");
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "jht" + Guid.NewGuid().ToString("N"))).FullName;
        readonly string source;

        static JobHandlerTests() { JobEnvelope.RegisterCustomJobEnvelopeType(typeof(TextJobEnvelope)); }

        public JobHandlerTests()
        {
            source = Path.Combine(dir, "in.txt");
            File.WriteAllText(source, "source");
        }

        public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

        TextJobEnvelope Job(string text, int sleepMs = 0) =>
            new TextJobEnvelope { Text = text, SleepMs = sleepMs, SourcePath = source, OutputFolder = dir, DoProgress = true };

        static HostedJobProcessor Processor(int workers) => new HostedJobProcessor { WorkerCount = workers, Running = true };

        [Fact]
        public void HandlerFromItsStartAnswersEachMessage()
        {
            using (var h = new Wire(typeof(HandlerHost).Assembly.Location, "\"" + HandlerExe + "\""))
            {
                Assert.Equal("Ready", h.Read());
                h.Send("License\tno licence");
                h.Send("/\\Command/\\ EndOfStartup");
                var job = Job("hello");
                h.Send(job.GetJobDescription());
                h.Send("/\\Command/\\ EndOfJob");
                var answer = new List<string>();
                for (string m = h.Read(); m != "/\\Command/\\ JobCompleted"; m = h.Read()) answer.Add(m);
                string output = Path.Combine(dir, "job0.txt");
                Assert.Equal(new[] { "Result\tStatus\tStarted", "Progress\t0\t50\t100", "Result\tEcho\thello",
                    "Result\tPid\t" + h.Process.Id, "Result\tOutputPath\t" + output, "Result\tMessage\twrote " + output,
                    "Result\tStatus\tSuccess" }, answer);
                Assert.Equal("hello", File.ReadAllText(output));

                h.Send("not a job description");
                h.Send("/\\Command/\\ EndOfJob");
                Assert.Equal("Result\tMessage\tInvalid Job", h.Read());
                Assert.Equal("Result\tStatus\tFailure", h.Read());
                Assert.Equal("/\\Command/\\ JobCompleted", h.Read());

                h.Send("/\\Command/\\ Exit");
                Assert.Equal("/\\Command/\\ Exiting", h.Read());
                Assert.True(h.Process.WaitForExit(5000));
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(0)]
        public void SubmittedJobComesBackWithResultsEventsAndStatistics(int workers)
        {
            var p = Processor(workers);
            p.DuplicateChecking = true;
            int progress = 0, completed = 0;
            var empty = new ManualResetEventSlim();
            p.JobProgressEvent += (s, e) => Interlocked.Increment(ref progress);
            p.JobCompletedEvent += (s, e) => Interlocked.Increment(ref completed);
            p.QueueEmptyEvent += (s, e) => empty.Set();
            TextJobEnvelope a = Job(Special), b = Job(Special);
            p.SubmitJob(a);
            p.SubmitJob(b);
            Assert.True(empty.Wait(10000), "QueueEmpty did not fire");
            p.WaitTillComplete();

            Assert.Equal(JobStatus.Success, a.Status);
            Assert.Equal(Special, a.Echo);
            Assert.Equal(Special, File.ReadAllText(a.OutputPaths.Single()));
            Assert.Equal("wrote " + a.OutputPaths[0], a.Message);
            Assert.Equal(workers == 0, a.Pid == Process.GetCurrentProcess().Id);
            Assert.True(b.Duplicate);
            Assert.Equal(a.ID, b.ID);
            Assert.Equal(1, p.TotalJobs);
            Assert.Equal(1, progress);
            Assert.Equal(1, completed);
            Assert.Equal(1, p.GetStatistics()[0].JobsProcessed);
            Assert.Equal(workers, p.Started.Count);
        }

        [Fact]
        public void WorkerPastTimeOutIsKilledAndItsJobTimesOut()
        {
            var p = Processor(2);
            p.WorkerTimeOut = TimeSpan.FromSeconds(1);
            var done = new CountdownEvent(2);
            p.JobCompletedEvent += (s, e) => done.Signal();
            TextJobEnvelope slow = Job("slow", 20000), quick = Job("quick", 1500);
            p.SubmitJob(slow);
            p.SubmitJob(quick);
            Assert.True(done.Wait(10000));
            p.Close();
            Assert.Equal(JobStatus.TimedOutFailure, slow.Status);
            Assert.Equal(JobStatus.Success, quick.Status);
            Assert.Equal(1, p.Killed);
        }

        // The sweep of old worker folders stops when a folder belongs to a running process, so this process's
        // own folder, though untouched for five hours, is kept.
        [Fact]
        public void OldWorkerFolderOfARunningProcessIsKept()
        {
            string wid = DordeRo.Plumbing.Utilities.GetWorkerTempFolder(Process.GetCurrentProcess().Id);
            bool existed = Directory.Exists(wid);
            Directory.CreateDirectory(wid);
            Directory.SetCreationTime(wid, DateTime.Now.AddHours(-5));
            Directory.SetLastWriteTime(wid, DateTime.Now.AddHours(-5));
            typeof(JobProcessor).GetField("alreadyCleanedUp", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
            try
            {
                new JobProcessor().Close();
                Assert.True(Directory.Exists(wid));
            }
            finally { if (!existed && Directory.Exists(wid)) Directory.Delete(wid, true); }
        }

        [Fact]
        public void WorkerIsRecycledAfterWorkerJobsBeforeRecycle()
        {
            var p = Processor(1);
            p.WorkerJobsBeforeRecycle = 1;
            var jobs = new[] { Job("1"), Job("2"), Job("3") };
            foreach (var j in jobs) p.SubmitJob(j);
            p.WaitTillComplete();
            Assert.All(jobs, j => Assert.Equal(JobStatus.Success, j.Status));
            Assert.Equal(3, jobs.Select(j => j.Pid).Distinct().Count());
            Assert.Equal(3, p.Started.Count);
            Assert.Equal(3, p.GetStatistics()[0].JobsProcessed);
        }

        [Fact]
        public void WorkerOutputLeftAtExitIsReadAndAnExitedWorkerIsRestarted()
        {
            using (var h = new Wire(HandlerExe))
            {
                foreach (var m in new[] { "License\tno licence", "/\\Command/\\ EndOfStartup", "/\\Command/\\ Exit" }) h.Send(m);
                Assert.True(h.Process.WaitForExit(5000));
                using (var channel = new WorkerProcess.ServerMessageChannel(h.Process))
                    Assert.True(SpinWait.SpinUntil(() => channel.ReceiveMessage(0) == "/\\Command/\\ Exiting", 5000));
            }

            var w = new WorkerProcess(HandlerExe, "");
            var ensure = typeof(WorkerProcess).GetMethod("EnsureProcessExists", BindingFlags.Instance | BindingFlags.NonPublic);
            ensure.Invoke(w, null);
            var first = (Process)typeof(WorkerProcess).GetField("process", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w);
            first.Kill();
            Assert.True(first.WaitForExit(5000));
            ensure.Invoke(w, null);
            Assert.True(w.HasRunningProcess());
            w.KillProcess();
        }

        [Fact]
        public void CancelInProgressEventKillsThatWorker()
        {
            var p = Processor(1);
            var done = new ManualResetEventSlim();
            p.JobProgressEvent += (s, e) => e.Cancel = true;
            p.JobCompletedEvent += (s, e) => done.Set();
            var job = Job("cancelled", 20000);
            p.SubmitJob(job);
            Assert.True(done.Wait(10000));
            p.Close();
            Assert.Equal(JobStatus.Cancelled, job.Status);
            Assert.Empty(job.OutputPaths);
            Assert.Equal(1, p.Killed);
            Assert.True(p.Started.Single().WaitForExit(5000));
        }

        [Fact]
        public void OptionsAreEncodedOneLineEachAndParseBack()
        {
            var job = Job(Special);
            job.OutputFolder = null;
            string description = job.GetJobDescription();
            string[] lines = description.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "ID", "SourcePath", "OutputFolder", "DoProgress", "Duplicate", "NoCopies", "Name", "Text", "SleepMs" },
                lines.Select(l => l.Split('\t')[0]));
            Assert.All(description.Replace(Environment.NewLine, ""), c => Assert.True(c < 128 && c != '\\' && c != '\n' && c != '\r'));
            var back = (TextJobEnvelope)JobEnvelope.Parse(description, new WorkerProcess.QueueMessageChannel(), null);
            Assert.Equal(Special, back.Text);
            Assert.Null(back.OutputFolder);
            Assert.Equal(source, back.SourcePath);
            Assert.True(back.DoProgress);
        }

        static readonly Lazy<Wire> BuiltIns = new Lazy<Wire>(StartBuiltIns);

        static Wire StartBuiltIns()
        {
            var w = new Wire(HandlerExe);
            Assert.Equal("Ready", w.Read());
            w.Send("License\tno licence");
            w.Send("/\\Command/\\ EndOfStartup");
            return w;
        }

        // The handler refuses the Data envelope (its licence check), so its work is run here from the
        // first call after that check: JobEnvelope's constructor that needs no licence.
        [Fact]
        public void DataEnvelopeNamesExcelOutputAsTheWorkbookItWrites()
        {
            var pdf = new PdfSharp.Pdf.PdfDocument();
            pdf.AddPage();
            pdf.Save(Path.Combine(dir, "in.pdf"));
            var job = AfterCheck<PdfToDataJobEnvelope>();
            job.SourcePath = Path.Combine(dir, "in.pdf");
            job.OutputFolder = dir;
            job.ExportFormat = DordeRo.Converters.Plumbing.DataExportFormat.Excel;
            job.Execute();
            Assert.Equal(JobStatus.Success, job.Status);
            Assert.Equal(Path.Combine(dir, "in.xlsx"), Assert.Single(job.OutputPaths));
            using (var xlsx = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(job.OutputPaths[0], false)) Assert.NotNull(xlsx.WorkbookPart);
        }

        static T AfterCheck<T>() where T : JobEnvelope
        {
            var job = (T)FormatterServices.GetUninitializedObject(typeof(T));
            typeof(JobEnvelope).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(job, null);
            return job;
        }

        // The ToPdfA envelope, run from the first call after its licence check, gets the converter's PDF/A copy
        // and saves the report beside it, not over it.
        [Fact]
        public void ToPdfAEnvelopeKeepsThePdfACopyAndItsReport()
        {
            var pdf = new PdfSharp.Pdf.PdfDocument();
            pdf.AddPage();
            pdf.Save(Path.Combine(dir, "a.pdf"));
            var job = AfterCheck<ToPdfAJobEnvelope>();
            job.SourcePath = Path.Combine(dir, "a.pdf");
            job.OutputFolder = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
            job.Execute();
            Assert.Equal(JobStatus.Success, job.Status);
            Assert.Equal(new[] { "a.pdf", "a.xml" }, job.OutputPaths.Select(Path.GetFileName));
            using (var a = PdfSharp.Pdf.IO.PdfReader.Open(job.OutputPaths[0], PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
                Assert.NotNull(a.Internals.Catalog.Elements.GetArray("/OutputIntents"));
            new System.Xml.XmlDocument().Load(job.OutputPaths[1]);
        }

        [Theory]
        [InlineData(typeof(ValidatePdfAJobEnvelope))]
        [InlineData(typeof(ToPdfAJobEnvelope))]
        [InlineData(typeof(ToPdfJobEnvelope))]
        [InlineData(typeof(ToSearchablePdfAJobEnvelope))]
        [InlineData(typeof(ToSearchablePdfJobEnvelope))]
        [InlineData(typeof(ToTextJobEnvelope))]
        [InlineData(typeof(ToFullOcrPdfJobEnvelope))]
        [InlineData(typeof(PdfToWordJobEnvelope))]
        [InlineData(typeof(PdfToTextJobEnvelope))]
        [InlineData(typeof(PdfToExcelJobEnvelope))]
        [InlineData(typeof(PdfToPowerPointJobEnvelope))]
        [InlineData(typeof(PdfToDataJobEnvelope))]
        [InlineData(typeof(PdfToHtmlJobEnvelope))]
        [InlineData(typeof(PdfToImagesJobEnvelope))]
        [InlineData(typeof(PdfToJsonJobEnvelope))]
        [InlineData(typeof(PdfToMarkdownJobEnvelope))]
        public void BuiltInEnvelopeIsRefusedWithoutLicence(Type type)
        {
            var e = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(type));
            Assert.IsType<InvalidOperationException>(e.InnerException);
            Assert.Equal("This operation is not allowed by the license.", e.InnerException.Message);

            lock (BuiltIns)
            {
                var h = BuiltIns.Value;
                h.Send("ID\t1\nName\t" + type.Name + "\nSourcePath\t" + source);
                h.Send("/\\Command/\\ EndOfJob");
                Assert.Equal("Result\tMessage\tInvalid Job", h.Read());
                Assert.Equal("Result\tStatus\tFailure", h.Read());
                Assert.Equal("/\\Command/\\ JobCompleted", h.Read());
            }
        }
    }
}
