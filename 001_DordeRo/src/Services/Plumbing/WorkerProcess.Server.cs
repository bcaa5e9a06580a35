/*
 * Runs one external job-handler process per WorkerProcess and manages its lifecycle. StartProcess
 * launches the handler hidden, with standard input and output redirected, wraps it in a
 * ServerMessageChannel and records its pid in the shared WorkerProcesses registry.
 * WaitForConnection must succeed before jobs are exchanged: it waits for "Ready", then sends
 * startup options and fires OnConnection. StartJob and EndJob bracket each job and update the
 * shared statistics object. KillProcess ends the job, stops the process and disposes the channel,
 * while Free detaches callbacks and removes the worker from the registry.
 */
using System;
using System.Diagnostics;
using System.Threading;
using DordeRo.Plumbing;


namespace DordeRo.Services.Plumbing
{
    public partial class WorkerProcess
    {
        /// <summary>
        /// Null until StartProcess and again after KillProcess; the state checks below treat null
        /// as having no process.
        /// </summary>
        Process process;

        internal Action<WorkerProcess> OnKillProcess;
        /// <summary>
        /// When set, this is used instead of Process.Start; if it throws, or returns null so that
        /// reading Id throws, StartProcess falls back to Process.Start.
        /// </summary>
        internal Func<WorkerProcess, ProcessStartInfo, Process> OverrideStartProcess;

        internal string JobHandlerPath { get; private set; }
        internal string JobHandlerArguments { get; private set; }

        /// <summary>
        /// One statistics object for the worker's whole lifetime, reused across jobs and processes
        /// and exposed through Statistics.
        /// </summary>
        readonly WorkerStatistics currentStatistics = new WorkerStatistics();

        public object CustomData { get; set; }

        public WorkerProcess(string jobHandlerPath, string jobHandlerArguments)
        {
            JobHandlerPath      = jobHandlerPath;
            JobHandlerArguments = jobHandlerArguments;
        }

        public JobEnvelope JobEnvelope { get; private set; }
        public JobProcessor JobProcessor { get; set; }
        public Thread WorkerThread { get; set; }
        public int WorkerNumber { get; set; }
        public ServerMessageChannel MessageChannel { get; set; }

        public int JobsProcessed
        {
            get { return currentStatistics.JobsProcessed; }
            set { currentStatistics.JobsProcessed = value; }
        }

        /// <summary>
        /// Holds the registry lock that AllocateWorkerProcess and AddToGCList also take. It does
        /// not stop the process; KillProcess does that.
        /// </summary>
        public void Free()
        {
            lock (WorkerProcesses.Instance)
            {
                JobProcessor            = null;
                OnKillProcess           = null;
                OnConnection            = null;
                OverrideStartProcess    = null;
                CustomData              = null;
                WorkerProcesses.Instance.ReleaseWorkerProcess(this);
            }
        }
        /// <summary>
        /// Starts a new process on first use or after the previous one exited or was killed.
        /// </summary>
        internal void EnsureProcessExists()
        {
            if (process == null || process.HasExited)
                StartProcess();
        }

        /// <summary>
        /// Cleared by every StartProcess, so each new process must send "Ready" again before it
        /// counts as connected.
        /// </summary>
        bool alreadyConnected;
        /// <summary>
        /// Pid of the latest process. It is kept after a kill, so AddToGCList still treats that
        /// worker's temp folder as in use.
        /// </summary>
        internal int gcPid;
        private bool m_inJob;

        private void StartProcess()
        {
            alreadyConnected                    = false;
            process                             = null;
            ProcessStartInfo startInfo          = new ProcessStartInfo(JobHandlerPath, JobHandlerArguments);
            startInfo.WindowStyle               = ProcessWindowStyle.Hidden;
            startInfo.UseShellExecute           = false;
            startInfo.CreateNoWindow            = true;
            startInfo.RedirectStandardInput     = true;
            startInfo.RedirectStandardOutput    = true;
            startInfo.RedirectStandardError     = false;

            // Any failure of the override is swallowed and handled by the Process.Start path
            // below.
            if(OverrideStartProcess != null)
            {
                try
                {
                    process = OverrideStartProcess(this, startInfo);
                    gcPid = process.Id;
                }
                catch(Exception)
                {
                    process = null;
                }
            }

            if (process == null)
            {
                process = Process.Start(startInfo);
                // A null result means no process was started, so the path and any arguments are
                // reported.
                if (process == null)
                {
                    string argumentsDescription = string.IsNullOrEmpty(JobHandlerArguments) ? "" : " with arguments '" + JobHandlerArguments + "'";
                    throw new InvalidOperationException("JobProcessor couldn't launch JobHandler at path '" + JobHandlerPath + "'" + argumentsDescription);
                }

                gcPid = process.Id;
            }

            // The channel starts reading standard output on its own thread, so messages queue up
            // even before WaitForConnection polls.
            MessageChannel = new ServerMessageChannel(process);
            // gcPid is already set, so this worker's new folder counts as live while older,
            // unowned folders are pruned.
            WorkerProcesses.Instance.AddToGCList(gcPid);

            if (JobProcessor != null)
                JobProcessor.TriggerWorkerCreated(this); // we're in the middle of starting the worker, but this should be a good time to announce it
        }

        /// <summary>
        /// Returns false if the process exits before sending "Ready". Any other messages received
        /// first are discarded. JobProcessor must be non-null, because it is called without a
        /// check.
        /// </summary>
        internal bool WaitForConnection()
        {
            if(alreadyConnected)
                return true;

            bool readyReceived = false;
            while (HasRunningProcess())
            {
                // Waits at most one second, so the loop re-checks whether the process is still
                // running; it returns null on timeout.
                string message = MessageChannel.ReceiveMessage(1000);
                if(message == "Ready")
                {
                    readyReceived = true;
                    break;
                }
            }

            if(!readyReceived)
                return false;
            
            JobProcessor.SendStartupOptions(this);
            
            if (OnConnection != null)
                OnConnection(this, MessageChannel);
            
            // Set only after the callbacks, so if one throws, the next call waits for another
            // "Ready".
            alreadyConnected = true;

            return true;
        }

        /// <summary>
        /// Stops the job and shuts down the process.
        /// </summary>
        public void KillProcess()
        {
            if (process == null)
                return;

            // Runs before EndJob, so the callback still sees the current JobEnvelope.
            if (OnKillProcess != null)
                OnKillProcess(this);

            EndJob();

            if (process != null)
            {
                try
                {
                    // Killing an already exited process could throw; any other failure is only
                    // logged, and only when a JobProcessor exists.
                    if(!process.HasExited)
                        process.Kill();
                }
                catch(Exception exception)
                {
                    if(JobProcessor != null)
                        JobProcessor.Log("WorkerProcess #" + WorkerNumber + " couldn't kill its process due to " + exception.GetType().Name + ": " + exception.Message);
                }
                // Clearing this makes HasRunningProcess false and lets EnsureProcessExists start a
                // fresh process.
                process = null;
            }
            if (MessageChannel != null)
            {
                // Disposing aborts the channel's output reader thread.
                MessageChannel.Dispose();
                MessageChannel = null;
            }
            JobEnvelope = null;
        }
        
        /// <summary>
        /// Returns false only on an exception, such as MessageChannel being null after a kill. The
        /// channel itself logs and swallows send failures, so true does not confirm delivery.
        /// </summary>
        public bool SendMessage(string message)
        {
            try
            {
                MessageChannel.SendMessage(message);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool GetInJob()
        {
            // Example: the flag is set but the process has exited, so this returns false. With no
            // process object, the flag alone decides.
            return m_inJob && ((process == null) || (!process.HasExited));
        }

        public bool HasRunningProcess()
        {
            return process != null && !process.HasExited;
        }

        /// <summary>
        /// True while a process object is held, even one that has exited. This differs from
        /// HasRunningProcess.
        /// </summary>
        public bool NotKilled()
        {
            bool val = false;
            try
            {
                val = (process != null) ;
            }
            catch (Exception)
            {

            }
            return val;
        }

        public string ReceiveMessage()
        {
            if (process == null)
                throw new InvalidOperationException();

            // Blocks without a timeout. After the process exits the queue stops waiting, so this
            // returns null once the queue is empty.
            string v = MessageChannel.ReceiveMessage(-1);

            // The handler's "Result\tStatus\tStarted" message marks the worker busy, even one not
            // started through StartJob.
            if (!String.IsNullOrEmpty(v) && v.Contains("Status\tStarted"))
                m_inJob = true;

            return v;
        }

        public WorkerStatistics Statistics
        {
            get { return currentStatistics;  }
        }

        /// <summary>
        /// jobEnvelope must be non-null, because SourcePath is read from it at once.
        /// </summary>
        internal void StartJob(JobEnvelope jobEnvelope)
        {
            JobEnvelope = jobEnvelope;
            m_inJob = true;

            currentStatistics.CurrentPath = JobEnvelope.SourcePath;
            currentStatistics.CurrentStartTime = DateTime.Now;
            currentStatistics.Active = true;
        }

        /// <summary>
        /// Clears only Active, so CurrentPath and CurrentStartTime still describe the last job.
        /// </summary>
        internal void EndJob()
        {
            m_inJob = false;
            JobEnvelope = null;

            currentStatistics.Active = false;
        }
    }
}
