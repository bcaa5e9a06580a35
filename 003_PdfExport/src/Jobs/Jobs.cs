using System;
using System.Collections.Generic;
using System.Text;

namespace Jobs
{
    /// <summary>
    /// Progress of a job in percent. Each step owns a share (weight) of the whole: current of
    /// total fills that share, and a final update adds the share to the completed part.
    /// </summary>
    public class ProgressReporter
    {
        int completed;
        public int Percent;

        public void UpdateProgress(int current, int total, int weight, bool final)
        {
            Percent = Math.Min(100, completed + (total > 0 ? weight * current / total : weight));
            if (final) completed = Percent;
        }
    }

    /// <summary>
    /// A job's arguments and report: option values, file names, the input path, output path,
    /// work folder, password and the other option fields, the log text and the failure flag.
    /// </summary>
    public class JobArguments : ProgressReporter
    {
        public Dictionary<string, string> Values = new Dictionary<string, string>();
        public List<string> Names = new List<string>(), Items = new List<string>(), Extras = new List<string>();
        public string InputPath = "", OutputPath = "", WorkFolder = "", Password = "", PageSelection = "", MaxQuality = "",
            AllColumnsOnePagePerSheet = "", OnePagePerSheet = "", Preset = "", FitToPage = "", Portrait = "", RecordSlot20 = "",
            RecordSlot21 = "", TargetSize = "", MinQuality = "";
        public string ReportText = "";
        public StringBuilder Log = new StringBuilder();
        public bool Failed;

        public void AppendText(string text) { Log.AppendLine(text); }

        /// <summary>Called after an error has been reported: marks the job failed.</summary>
        public void MarkFailed() { Failed = true; }
    }

    /// <summary>A conversion job, which can also be cancelled.</summary>
    public class ConversionJob : JobArguments
    {
        public bool Cancelled;

        public void CheckCancelled()
        {
            if (Cancelled) throw new OperationCanceledException(ReportText);
        }
    }
}
