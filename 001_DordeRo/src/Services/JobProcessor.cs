/*
 * Queues submitted jobs and runs them either on a single in-process STA thread (when WorkerCount
 * is 0) or on one STA thread per external job-handler process, with the workers created on the
 * first SubmitJob. Each worker thread takes jobs from the shared jobQueue under jobQueueLock. It
 * sends the job description plus extra options to its process, then reads tab-separated Progress
 * and Result lines until the job ends. Progress, completion and queue-empty notifications are not
 * raised on worker threads: they go into fireAndForgetEvents and a dedicated event thread, started
 * in the constructor, raises them one at a time. A timer kills workers whose current job runs past
 * WorkerTimeOut. Close or Kill sets Closing, cancels queued jobs, waits for or kills the workers,
 * and then stops the timer and the event thread, in that order.
 */
namespace DordeRo.Services
{
	using System.Diagnostics;

	using System;
	using System.IO;
	using System.Linq;
	using System.Timers;
	using System.Threading;
	using System.Windows.Forms;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using DordeRo.Plumbing;
	using DordeRo.Services.Plumbing;
	using DordeRo.Configuration;

	//---------------------------------------------------------------------------

	/// <summary>
	/// JobProcessor class.
	/// </summary>
	public class JobProcessor : global::System.IDisposable
	{
		//---------------------------------------------------------------------------

		object keptJobsLock = new object();
		/// <summary>
		/// Completed envelopes are appended here only by DispatchEvent while KeepJobs is true.
		/// Access is guarded by keptJobsLock, and Dispose empties the list and disposes each entry.
		/// </summary>
		List<JobEnvelope> keptJobs;

		/// <summary>
		/// The processed jobs.
		/// If <see cref="KeepJobs" /> is set then this will return all previously processed jobs.
		/// </summary>
		public ReadOnlyCollection<JobEnvelope> ProcessedJobs
		{
			get
			{
				lock (keptJobsLock)
				{
					// AsReadOnly wraps the live list rather than copying it, so callers see jobs
					// added after this getter returns, outside the lock.
					return keptJobs.AsReadOnly();
				}
			}
		}

		/// <summary>
		/// Gets or sets whether duplicate jobs are detected.
		/// Turning it off clears the known duplicates.
		/// </summary>
		public bool DuplicateChecking
		{
			get
			{
				return dupChecking;
			}

			set
			{
				dupChecking = value;
				// Clearing on disable means that after re-enabling, jobs submitted earlier are no
				// longer matched as duplicates of new ones.
				if (!dupChecking)
					duplicateDictionary.Clear();
			}
		}

		/// <summary>
		/// All three events are raised on the event worker thread, not on the thread that submitted
		/// the job. A progress handler may set Cancel to kill the worker running that job.
		/// </summary>
		public event EventHandler<JobProgressEventArgs> JobProgressEvent;
		public event EventHandler<JobCompletedEventArgs> JobCompletedEvent;
		public event EventHandler<QueueEmptyEventArgs> QueueEmptyEvent;

		//---------------------------------------------------------------------------

		int jobID;
		/// <summary>
		/// FIFO shared by SubmitJob, ClearRemainingQueue and every worker thread; every access goes
		/// through jobQueueLock.
		/// </summary>
		Queue<JobEnvelope> jobQueue;
		/// <summary>
		/// Maps an envelope's hash string to the ID of the job first submitted with it; SubmitJob
		/// consults it only while DuplicateChecking is on.
		/// </summary>
		readonly DuplicateDictionary duplicateDictionary;

		List<WorkerProcess> workerProcesses = new List<WorkerProcess>();
		ReaderWriterLockSlim jobQueueLock = new ReaderWriterLockSlim();

		public bool KeepJobs { get; set; }
		public bool Allow64on32 { get; set; }

		System.Timers.Timer timeoutTimer;

		bool _closing;
		bool dupChecking;

		/// <summary>
		/// Worker loops poll this flag from their own threads while Stop sets it from another, so
		/// it has its own reader-writer lock.
		/// </summary>
		bool Closing
		{
			get
			{
				_closingLock.EnterReadLock();
				try
				{
					return _closing;
				}
				finally
				{
					_closingLock.ExitReadLock();
				}
			}

			set
			{
				_closingLock.EnterWriteLock();
				try
				{
					_closing = value;
				}
				finally
				{
					_closingLock.ExitWriteLock();
				}
			}
		}

		ReaderWriterLockSlim _closingLock = new ReaderWriterLockSlim();

		TimeSpan _workerTimeOut;

		/// <summary>
		/// Determines the priority of the threads (and JobHandler processes) used by JobProcessor.
		/// Could be used to allow other threads to run.
		/// This can significantly improve performance.
		/// This can cause hangs in some situations.
		/// </summary>
		public JobHandlerPriorityClass PriorityClass { get; set; } = JobHandlerPriorityClass.Normal;

		public JobProcessor()
		{
			// Runs its directory sweep only once per process because of the static
			// alreadyCleanedUp flag.
			CleanupAbandonedResults();
			// Defaults to one worker per logical processor; setting WorkerCount to 0 before the
			// first SubmitJob selects in-process mode instead.
			WorkerCount = Environment.ProcessorCount;
			WorkerJobsBeforeRecycle = 100;
			// timeoutTimer is still null here, so the setter's interval update returns early; the
			// real interval is set by UpdateTimeoutTimerInterval once the timer exists below.
			WorkerTimeOut = new TimeSpan(0, 30, 0);
			jobQueue = new Queue<JobEnvelope>();
			keptJobs = new List<JobEnvelope>();
			duplicateDictionary = new DuplicateDictionary(1200);
			dupChecking = false;
			// Recorded so that EventWorker can stop itself in an interactive session once the
			// constructing thread has died.
			ownerThread = Thread.CurrentThread;
			eventWorkerThread = new Thread(EventWorker);
			eventWorkerThread.Name = "FireAndForgetEvent EventWorker";
			eventWorkerThread.Start();
			// AutoReset keeps CheckForTimeouts running on every interval, on a timer thread, until
			// Stop closes the timer.
			timeoutTimer = new System.Timers.Timer { AutoReset = true };
			timeoutTimer.Elapsed += (sender, args) => CheckForTimeouts();
			UpdateTimeoutTimerInterval();
			timeoutTimer.Start();
			queueEmptySent = false;
			JobHandlerPath = null;
		}

		public JobProcessor(string jobHandlerPath, string jobHandlerArguments = "")
			: this()
		{
			// An explicit path replaces the default handler location; the arguments may contain
			// "{WorkerNumber}", which InitializeWorkers replaces per worker.
			JobHandlerPath = jobHandlerPath;
			JobHandlerArguments = jobHandlerArguments;
		}

		List<WorkerStatistics> statistics = new List<WorkerStatistics>();
		/// <summary>
		/// Gets the statistics of the JobProcessor and its workers.
		/// </summary>
		public ReadOnlyCollection<WorkerStatistics> GetStatistics()
		{
			lock (statistics)
			{
				// Slot 0 always holds the processor-wide totals and the worker entries follow; a
				// count of no more than the workers means they have not been gathered yet.
				if (statistics.Count <= workerProcesses.Count)
					ResetStatistics();
				return statistics.AsReadOnly();
			}
		}

		/// <summary>
		/// Resets the statistics.
		/// </summary>
		public void ResetStatistics()
		{
			lock (statistics)
			{
				statistics.Clear();

				// Slot 0 is the processor-wide entry, stamped with the reset time; each worker's
				// own Statistics object follows in worker order.
				WorkerStatistics workerStatistic = new WorkerStatistics();
				workerStatistic.CurrentStartTime = System.DateTime.Now;
				statistics.Add(workerStatistic);
				// Locks are taken in the order statistics, then workerLock.
				lock (workerLock)
				{
					foreach (WorkerProcess process in workerProcesses)
						statistics.Add(process.Statistics);
				}
			}
		}

		internal void AddJobToStatistics()
		{
			lock (statistics)
			{
				if (statistics.Count <= workerProcesses.Count)
					ResetStatistics();
				// Only the totals slot is counted here. For example, with 4 workers a reset leaves
				// 5 entries, so later calls skip the reset and just increment slot 0.
				statistics[0].JobsProcessed++;
			}
		}

		public int WorkerCount { get; set; }

		/// <summary>
		/// The number of jobs that JobProcessor must have run before killing the worker process.
		/// 
		/// Set to 0 to disable.
		/// 
		/// Default value: 100
		/// </summary>
		public int WorkerJobsBeforeRecycle { get; set; }

		/// <summary>
		/// Gets or sets the worker time out.
		/// </summary>
		public TimeSpan WorkerTimeOut
		{
			get
			{
				return _workerTimeOut;
			}

			set
			{
				_workerTimeOut = value;
				UpdateTimeoutTimerInterval();
			}
		}

		void UpdateTimeoutTimerInterval()
		{
			if (timeoutTimer == null)
				return;
			// Takes one tenth of the timeout in minutes, clamps it to between 0.5 and 10 minutes,
			// and converts it to milliseconds. The 30-minute default gives 3 min = 180000 ms; a
			// 2-minute timeout clamps to 30000 ms; a 4-hour timeout clamps to 600000 ms.
			double interval = (Math.Min(
				Math.Max(WorkerTimeOut.TotalMinutes / 10.0, 0.5), 10.0) * 1000.0) * 60.0;
			// Differences of a second or less leave the running timer's interval untouched.
			if (Math.Abs(interval - timeoutTimer.Interval) > 1000.0)
				timeoutTimer.Interval = interval;
		}

		/// <summary>
		/// Gets the next worker ID.
		/// </summary>
		/// <returns></returns>
		protected int GetNextWorkerID()
		{
			// IDs start at 1 and increase by one per call; the lock keeps concurrent callers from
			// receiving the same ID.
			lock (this)
			{
				++jobID;
				return jobID;
			}
		}

		/// <summary>
		/// Clears the remaining queue.
		/// </summary>
		public void ClearRemainingQueue(bool triggerEvents = false)
		{
			jobQueueLock.EnterWriteLock();

			try
			{
				if (triggerEvents)
				{
					// Each still-queued job is marked Cancelled and gets a zero-duration
					// completion event before the queue is emptied.
					foreach (var job in jobQueue)
						CancelJobEnvelope(job);
				}

				jobQueue.Clear();
			}
			finally
			{
				jobQueueLock.ExitWriteLock();
			}
		}

		/// <summary>
		/// Gets the queued jobs.
		/// </summary>
		public int QueuedJobs
		{
			get
			{
				jobQueueLock.EnterReadLock();
				try
				{
					return jobQueue.Count;
				}
				finally
				{
					jobQueueLock.ExitReadLock();
				}
			}
		}

		JobEnvelope GetNextJob()
		{
			// Only one thread can hold the upgradeable lock at a time, so the Count check and the
			// Dequeue happen together and two workers cannot both take the last job; an empty
			// queue returns null.
			jobQueueLock.EnterUpgradeableReadLock();
			try
			{
				if (jobQueue.Count > 0)
				{
					jobQueueLock.EnterWriteLock();
					try
					{
						return jobQueue.Dequeue();
					}
					finally
					{
						jobQueueLock.ExitWriteLock();
					}
				}
			}
			finally
			{
				jobQueueLock.ExitUpgradeableReadLock();
			}
			return null;
		}

		/// <summary>
		/// Removes the job from dupList if it still exists.
		/// </summary>
		/// <param name="jobId">The job identifier.</param>
		public void RemoveJobFromDupList(int jobId)
		{
			duplicateDictionary.RemoveId(jobId);
		}

		string JobHandlerPath { get; set; }
		string JobHandlerArguments { get; set; }

		static bool CanRun64on32
		{
			get
			{
				// True only for a 32-bit process on 64-bit Windows, the only case where the 64-bit
				// handler folder is chosen.
				return Environment.Is64BitOperatingSystem &&
					!Environment.Is64BitProcess && CynoLio.IsWindows;
			}
		}

		string DefaultJobHandlerFolder
		{
			get
			{
				if (Allow64on32 && CanRun64on32)
				{
					return Installer.GetNativePlatformDirectory(NativePlatform.Win64);
				}
				else
				{
					return Installer.NativePlatformDirectory;
				}
			}
		}

		/// <summary>
		/// Default platform path
		/// </summary>
		string DefaultJobHandlerPath
		{
			get
			{
				var j = "DordeRo.JobHandler.exe";
				return Path.Combine(this.DefaultJobHandlerFolder, j);
			}
		}

		/// <summary>
		/// Logs a message.
		/// This can be used to debug a production JobProcessor.
		/// </summary>
		public virtual void Log(string message)
		{
			DordeRo.Plumbing.Logging.WriteLine(message);
		}

		void EnsureJobHandlerExists()
		{
			// A null or empty path falls back to the handler executable in the platform folder.
			if (System.String.IsNullOrEmpty(JobHandlerPath))
				JobHandlerPath = DefaultJobHandlerPath;
			if (Allow64on32 && CanRun64on32)
			{
				var nativePlatformDirectory64 = Installer.GetNativePlatformDirectory(NativePlatform.Win64);
				// Compares the paths with slashes normalized to backslashes and case ignored;
				// extraction is attempted only when the handler lives under the 64-bit platform
				// folder.
				var methodName64 = JobHandlerPath.Replace('/', '\\')
					.StartsWith(nativePlatformDirectory64.Replace('/', '\\'), System.StringComparison.OrdinalIgnoreCase);
				if (methodName64)
				{
					// Extracts when the folder reports it needs unpacking or when the handler
					// executable is missing.
					if (Installer.FrameworkNeedsUnpacking(nativePlatformDirectory64) || !File.Exists(JobHandlerPath))
					{
						try
						{
							Log("Extracting x64 NativePlatform to '" + nativePlatformDirectory64 + "'");
							using (var extractor = new Installer.Extractor())
							{
								extractor.ExtractPlatform(nativePlatformDirectory64, NativePlatform.Win64, new ProgressTicker());
							}
							Log("Extracting x64 NativePlatform completed.");
						}
						catch (Exception ex)
						{
							// A failed extraction turns off Allow64on32 for this processor and is
							// logged; the existence check below still throws if the executable is
							// absent.
							Allow64on32 = false;
							Log("Failed to extract x64 NativePlatform in JobProcessor.SubmitJob: " + ex.Message);
						}
					}
				}
			}
			if (!File.Exists(JobHandlerPath))
			{
				// The exception propagates out of InitializeWorkers and therefore out of
				// SubmitJob, after the job has already been enqueued.
				throw new System.IO.FileNotFoundException("Could not find JobHandler executable at path '" + JobHandlerPath + "'");
			}
		}

		bool hasInitializedWorkers;
		readonly Thread ownerThread;

		void InitializeWorkers()
		{
			lock (workerLock)
			{
				// Worker setup happens at most once per instance; later SubmitJob calls return
				// here at once.
				if (hasInitializedWorkers)
					return;
				hasInitializedWorkers = true;

				if (WorkerCount == 0)
				{
					// run in-proc
					inProcThread = new Thread(DoWorkInProc);
					inProcThread.Name = "JobProcessor DoWorkInProc";
					// In-process jobs run on their own STA thread, not on the submitting thread.
					inProcThread.SetApartmentState(System.Threading.ApartmentState.STA);
					inProcThread.Start();
				}
				else
				{
					// Allocation runs under the shared WorkerProcesses.Instance lock, which
					// DispatchEvent also takes, again after workerLock, when cancelling.
					lock (WorkerProcesses.Instance)
					{
						EnsureJobHandlerExists();

						// Normalize JobHandlerArguments
						var jobHandlerArguments = String.IsNullOrEmpty(JobHandlerArguments) ? "" : JobHandlerArguments;

						workerProcesses.Clear();

						bool foundStarted = false;
						var workerProcessesWithoutProcesses = new List<WorkerProcess>();

						for (int workerNumber = 0; workerNumber < WorkerCount; ++workerNumber)
						{
							// For example, the arguments "--slot {WorkerNumber}" become "--slot 2"
							// for the third worker.
							var startInfoArguments = jobHandlerArguments.Replace("{WorkerNumber}", workerNumber.ToString());
							WorkerProcess workerProcess = WorkerProcesses.Instance.AllocateWorkerProcess(this, JobHandlerPath, startInfoArguments);
							workerProcesses.Add(workerProcess);

							// These hooks route each worker's connection, kill and process-start
							// steps to this processor's overridable methods.
							workerProcess.OnConnection = this.OnWorkerConnected;
							workerProcess.OnKillProcess = this.OnWorkerKilled;
							workerProcess.OverrideStartProcess = this.StartWorkerProcess;
							workerProcess.WorkerThread = new Thread(DoWorkProcess);
							workerProcess.WorkerThread.Name = "JobProcessor DoWorkProcess [" + workerNumber.ToString() + "]";
							workerProcess.WorkerThread.SetApartmentState(System.Threading.ApartmentState.STA);
							workerProcess.WorkerNumber = workerNumber;

							// Threads for workers that already have a running process start inside
							// the loop. The rest start afterwards, after a 10 ms pause when both
							// kinds exist.
							if (!workerProcess.HasRunningProcess())
							{
								Log("Found worker process without a process.");
								workerProcessesWithoutProcesses.Add(workerProcess);
							}
							else
							{
								foundStarted = true;
								workerProcess.WorkerThread.Start(workerProcess);
							}
						}

						if (foundStarted && workerProcessesWithoutProcesses.Count > 0)
						{
							Thread.Sleep(10);
						}

						foreach (var workerProcess in workerProcessesWithoutProcesses)
						{
							Log("Starting workerProcess without a process.");
							workerProcess.WorkerThread.Start(workerProcess);
						}

					}
				}
			}
		}

		string GetDuplicateHash(JobEnvelope jobEnvelope)
		{
			// With checking off, no hash is produced, so SubmitJob skips recording one.
			if (!DuplicateChecking)
				return null;
			return jobEnvelope.GetHashString();
		}

		/// <summary>
		/// Submits a job to the JobProcessor.
		/// </summary>
		public void SubmitJob(JobEnvelope jobEnvelope)
		{
			lock (submitJobLock)
			{
				if (this.Closing)
				{
					throw new InvalidOperationException("JobProcessor has already been closed.");
				}

				// Duplicate prevention: By hash string of JobEnvelope.
				string hash = GetDuplicateHash(jobEnvelope);
				int id = duplicateDictionary.GetId(hash);
				// A job counts as a duplicate when its hash is already known. It then takes the
				// earlier job's ID and is never queued. For example, two identical envelopes with
				// checking on: the first gets ID 5 and is queued; the second finds 5, also gets ID
				// 5, and is dropped.
				jobEnvelope.Duplicate = id >= 0;

				if (!jobEnvelope.Duplicate)
				{
					id = GetNextWorkerID();
				}
				jobEnvelope.SetID(id);
				// A hash is recorded only while checking is on, since otherwise it is null.
				if (hash != null)
					duplicateDictionary.Add(hash, id);

				if (!jobEnvelope.Duplicate)
				{
					// Only queued jobs get a start time and count toward TotalJobs.
					jobEnvelope.SetStartTime(System.DateTime.Now);

					jobQueueLock.EnterWriteLock();
					try
					{
						this.jobQueue.Enqueue(jobEnvelope);
					}
					finally
					{
						jobQueueLock.ExitWriteLock();
					}

					TotalJobs++;
					// jobSubmittedEvent is auto-reset, so each signal releases at most one waiting
					// worker; the others recheck on their 2-second wait.
					jobSubmittedEvent.Set();
				}
			}

			// Called outside submitJobLock; only the first call creates the workers.
			InitializeWorkers();
		}

		public void Dispose()
		{
			try
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			catch (Exception e)
			{
				// Exceptions from disposal are written to the console and not rethrown.
				System.Console.WriteLine("### Detected Exception in  JobProcessor.Dispose()");
				System.Console.WriteLine(e.Message);
			}
		}

		~JobProcessor()
		{
			try
			{
				// The finalizer path skips Close and only disposes kept jobs; any exception is
				// swallowed.
				Dispose(false);
			}
			catch
			{
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					this.Close();
				}

				// Removes entries from the front one at a time and disposes each after removing
				// it.
				while (this.keptJobs.Count > 0)
				{
					var jobEnvelope = this.keptJobs[0];
					this.keptJobs.Remove(jobEnvelope);
					jobEnvelope.Dispose();
				}
			}
			catch (Exception e)
			{
				System.Console.WriteLine("### Detected Exception in  JobProcessor.Dispose(bool disposing) : ");
				System.Console.WriteLine(e.Message);
			}
		}

		public int TotalJobs { get; set; }

		public void WaitTillComplete()
		{
			// Setting Running lets the in-process thread start taking jobs and lets workers send
			// QueueEmpty. The loop pumps Windows messages every 10 ms until nothing is busy, then
			// closes the processor.
			Running = true;
			while (this.IsBusy())
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			this.Close();
		}

		public bool IsBusy()
		{
			// Busy means any of: queued jobs, events not yet dispatched, a worker in a job, or an
			// in-process job running. Callers therefore wait until the notifications have been
			// handed out too.
			if (this.QueuedJobs > 0)
				return true;
			lock (fireAndForgetEvents)
			{
				if (fireAndForgetEvents.Count > 0)
					return true;
			}
			lock (workerLock)
			{
				foreach (WorkerProcess process in workerProcesses)
				{
					// Each worker's own lock is taken, after workerLock, before its job state is
					// read.
					lock (process)
					{
						if (process.GetInJob())
							return true;
					}
				}
			}

			if (runningInProcJob)
				return true;

			return false;
		}

		void CancelJobEnvelope(JobEnvelope jobEnvelope)
		{
			if (jobEnvelope == null)
				return;

			// A cancellation is reported like any completion, but with a zero duration.
			jobEnvelope.SetStatus(JobStatus.Cancelled);
			JobCompletedEventArgs args = new JobCompletedEventArgs(
				jobEnvelope, new System.TimeSpan());
			FireAndForgetEvent(args);
		}

		void KillProcesses()
		{
			if (inProcThread != null)
			{
				// In-process jobs share this process, so Kill refuses to run in that mode.
				throw new InvalidOperationException("JobProcessor is running in the current process (due to WorkerCount == 0), killing it could leave DordeRo in an invalid state.");
			}

			lock (workerLock)
			{
				foreach (WorkerProcess process in workerProcesses)
				{
					lock (process)
					{
						// Each worker's current job gets a cancelled completion event before the
						// process is killed and freed; clearing the list afterwards makes IsBusy
						// report idle.
						CancelJobEnvelope(process.JobEnvelope);
						process.KillProcess();
						process.Free();
					}
				}
				workerProcesses.Clear();
			}
		}

		bool JobsAreRunning()
		{
			// A live in-process thread counts as running even when idle, because it exits only
			// after Closing is set.
			if (inProcThread != null && inProcThread.IsAlive)
				return true;

			lock (workerLock)
			{
				foreach (WorkerProcess process in workerProcesses)
				{
					if (process.GetInJob())
						return true;
				}
			}
			return false;
		}

		Thread inProcThread;

		void WaitForProcessesToFinish()
		{
			if (inProcThread != null)
			{
				// The in-process thread leaves its loop once it sees Closing, after finishing any
				// job it is running.
				while (inProcThread.IsAlive)
				{
					Thread.Sleep(100);
				}
				inProcThread = null;
			}

			lock (workerLock)
			{
				// workerLock is held throughout; JobsAreRunning takes it again, which a Monitor
				// allows on the same thread.
				while (JobsAreRunning())
				{
					Thread.Sleep(100);
				}

				foreach (WorkerProcess process in workerProcesses)
				{
					lock (process)
					{
						process.Free();
					}
				}
				workerProcesses.Clear();
			}
		}

		void Stop(bool killProcesses)
		{
			// Set first, so that SubmitJob rejects new jobs and every worker loop exits after its
			// current job.
			this.Closing = true;

			// Queued jobs are cancelled with events before the workers are waited on or killed.
			ClearRemainingQueue(triggerEvents: true);

			if (killProcesses)
			{
				KillProcesses();
			}
			else
			{
				WaitForProcessesToFinish();
			}

			// After the timer is nulled, later WorkerTimeOut changes return early in
			// UpdateTimeoutTimerInterval.
			if (timeoutTimer != null)
			{
				timeoutTimer.Stop();
				timeoutTimer.Close();
				timeoutTimer = null;
			}

			lock (fireAndForgetEvents)
			{
				// EventWorker checks this flag only when its queue is empty, so pending events are
				// still dispatched before it stops. The join allows up to 30 seconds, and anything
				// left after that is discarded with a log entry.
				stopEventWorker = true;
				eventArrivalEvent.Set();
			}
			eventWorkerThread.Join(30000);
			lock (fireAndForgetEvents)
			{
				if (fireAndForgetEvents.Count > 0)
				{
					Log("EventWorker thread had exited with non-empty queue.");
					fireAndForgetEvents.Clear();
				}
			}

			// Unblock (if blocked) unfreed worker processes.
			while (!jobSubmittedEvent.WaitOne(0))
			{
				// Each Set releases at most one worker blocked in WaitOne. The loop repeats until
				// a zero-wait check finds the signal still unconsumed, meaning no waiter took it.
				jobSubmittedEvent.Set();
				Thread.Sleep(10);
			}
		}

		public void Kill()
		{
			// Kill stops workers at once and cancels their jobs; Close lets running jobs finish
			// first.
			Stop(true);
		}

		public void Close()
		{
			Stop(false);
		}

		readonly object workerLock = new object();

		readonly object submitJobLock = new object();
		/// <summary>
		/// eventArrivalEvent wakes EventWorker when events are queued; jobSubmittedEvent wakes idle
		/// worker threads when jobs arrive.
		/// </summary>
		readonly AutoResetEvent eventArrivalEvent = new AutoResetEvent(false);
		readonly AutoResetEvent jobSubmittedEvent = new AutoResetEvent(false);
		readonly Queue<EventArgs> fireAndForgetEvents = new Queue<EventArgs>();
		readonly Thread eventWorkerThread;
		/// <summary>
		/// Set only in the constructor and by DispatchEvent, so QueueEmptyEvent is raised at most
		/// once per JobProcessor.
		/// </summary>
		bool queueEmptySent; 
		bool stopEventWorker;
		/// <summary>
		/// Set by the in-process thread around each job and read by IsBusy.
		/// </summary>
		bool runningInProcJob;

		/// <summary>
		/// Takes one event at a time under the queue lock and dispatches it outside the lock, so
		/// handlers can queue more events. When the queue is empty, it stops if stopEventWorker is
		/// set or the owner thread has died in an interactive session; otherwise it waits up to 5
		/// seconds for a signal.
		/// </summary>
		void EventWorker()
		{
			while (true)
			{
				EventArgs args = null;
				lock (fireAndForgetEvents)
				{
					if (fireAndForgetEvents.Count > 0)
					{
						args = fireAndForgetEvents.Dequeue();
					}
				}
				if (args != null)
				{
					DispatchEvent(args);
				}
				else
				{
					lock (fireAndForgetEvents)
					{
						if (stopEventWorker)
						{
							break;
						}
					}

					if (System.Environment.UserInteractive && !this.ownerThread.IsAlive)
					{
						this.Log("EventWorker found ownerThread was dead.");
						return;
					}

					this.eventArrivalEvent.WaitOne(5000);
				}
			}
			this.Log("EventWorker found closing.");
		}

		bool SubmitEvent<T>(EventHandler<T> handler, T e) where T : EventArgs
		{
			if (handler != null)
			{
				// Handlers run synchronously on the event thread, one event at a time, in queue
				// order.
				handler(this, e);
				return true;
			}
			else
			{
				return false;
			}
		}

		void DispatchEvent(EventArgs args)
		{
			JobProgressEventArgs progressArgs = args as JobProgressEventArgs;
			if (progressArgs != null)
			{
				// Cancel is honoured only when a progress handler is subscribed. The worker whose
				// current job has the same ID is killed, and a cancelled completion event is
				// queued for that job.
				if (SubmitEvent(JobProgressEvent, progressArgs))
				{
					if (progressArgs.Cancel)
					{
						// Lock order is workerLock, then WorkerProcesses.Instance, the same order
						// as in InitializeWorkers.
						lock (workerLock)
						{
							lock (WorkerProcesses.Instance)
							{
								foreach (WorkerProcess process in workerProcesses)
								{
									if (process.JobEnvelope != null && process.JobEnvelope.ID == progressArgs.JobEnvelope.ID)
									{
										process.KillProcess();
										CancelJobEnvelope(progressArgs.JobEnvelope);
									}
								}
							}
						}
					}
				}
			}

			JobCompletedEventArgs completedArgs = args as JobCompletedEventArgs;
			if (completedArgs != null)
			{
				// The job is kept and its finish time stamped before handlers see the completion.
				if (KeepJobs)
				{
					lock (keptJobsLock)
					{
						keptJobs.Add(completedArgs.JobEnvelope);
					}
				}
				Log("EventWorker firing OnJobCompletedEvent.");
				completedArgs.JobEnvelope.SetFinishTime(System.DateTime.Now);
				SubmitEvent(JobCompletedEvent, completedArgs);
			}

			QueueEmptyEventArgs queueArgs = args as QueueEmptyEventArgs;
			if (queueArgs != null)
			{
				bool triggerEvent = false;
				lock (fireAndForgetEvents)
				{
					// The once-only check runs under the event queue lock, so concurrent
					// QueueEmpty events yield only one call.
					if (!queueEmptySent)
					{
						triggerEvent = true;
						queueEmptySent = true;
					}
				}
				if (triggerEvent)
					SubmitEvent(QueueEmptyEvent, queueArgs);
			}
		}

		protected void FireAndForgetEvent(EventArgs e)
		{
			lock (fireAndForgetEvents)
			{
				// Events are dispatched in the order they are queued here; the wake-up signal is
				// sent after the lock is released.
				fireAndForgetEvents.Enqueue(e);
			}
			eventArrivalEvent.Set();
		}

		public bool Running { get; set; }

		/// <summary>
		/// Runs jobs on this thread until Closing is set. Jobs are taken only while Running is
		/// true, for example after WaitTillComplete.
		/// </summary>
		internal void DoWorkInProc()
		{
			Log("DoWorkInProc called. WINDOWS SERVICE DOESN'T WANT TO BE HERE!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
			WorkerProcess.QueueMessageChannel channel = new WorkerProcess.QueueMessageChannel();

			int numberProcessed = 0;

			while (!Closing)
			{
				if (!Running)
				{
					Thread.Sleep(10);
					continue;
				}

				JobEnvelope jobEnvelope = GetNextJob();
				if (jobEnvelope == null)
				{
					// QueueEmpty is sent only after at least one job has finished and nothing else
					// is busy.
					if (!queueEmptySent && numberProcessed > 0 && !IsBusy())
					{
						FireAndForgetEvent(new QueueEmptyEventArgs(this));
					}
					Thread.Sleep(10);
				}
				else
				{
					runningInProcJob = true;

					// One channel is reused for every job, so it is cleared first.
					channel.Clear();
					var startTime = DateTime.Now;

					// The job is re-parsed from its description, bound to the channel, so the
					// handler writes its messages there. The parsed copy is disposed afterwards,
					// and results are applied to the original envelope.
					using (var newJobEnvelope = DordeRo.Services.Plumbing.JobEnvelope.Parse(
						jobEnvelope.GetJobDescription(), channel, null))
					{
						DordeRo.Services.JobHandler.ExecuteJobEnvelope(newJobEnvelope, channel, false);
					}
					while (true)
					{
						// Reads until the channel returns null, which ends this job's message
						// stream.
						string response = channel.ReceiveMessage(Timeout.Infinite);
						if (response == null)
							break;

						// Fields are tab-separated; lines with fewer than three fields are
						// skipped. For example, "Result\tX\ta\tb" gives key "X" and message
						// "a\tb".
						string[] lines = response.Split(new char[] { '\t' });

						if (lines.Length < 3)
							continue;

						if (lines[0] == "Progress" && lines.Length > 3)
						{
							int p = int.Parse(lines[2]);
							int total = int.Parse(lines[3]);
							FireAndForgetEvent(new JobProgressEventArgs(jobEnvelope, p, total));
						}
						else if (lines[0] == "Result")
						{
							// use the remainder as the message because some messages can contain tabs themselves
							var message = String.Join("\t", lines, 2, lines.Length - 2);
							jobEnvelope.ProcessResult(lines[1], message, this);
						}

					}
					// The duration covers execution and draining of the channel.
					var duration = DateTime.Now - startTime;
					FireAndForgetEvent(new JobCompletedEventArgs(jobEnvelope, duration));

					numberProcessed++;

					AddJobToStatistics();

					runningInProcJob = false;
				}
			}
		}

		/// <summary>
		/// Called after a WorkerProcess has been created. Applications can override this.
		/// The JobHandler process isn't started OR connected yet.
		/// The OnWorkerConnected method is the appropriate place to communicate with the process.
		/// </summary>
		internal void TriggerWorkerCreated(WorkerProcess workerProcess)
		{
			// Forwards to the overridable OnWorkerCreated hook.
			OnWorkerCreated(workerProcess);
		}

		protected virtual void OnWorkerCreated(WorkerProcess workerProcess) { }

		protected virtual void OnWorkerConnected(WorkerProcess workerProcess, WorkerProcess.IMessageChannel channel)
		{
		}

		protected virtual void OnWorkerKilled(WorkerProcess workerProcess)
		{
		}

		protected virtual Process StartWorkerProcess(WorkerProcess workerProcess, ProcessStartInfo startInfo)
		{
			Process process = Process.Start(startInfo);
			// The enum value is cast directly to ProcessPriorityClass, and Normal leaves the
			// process untouched; a null from Process.Start is returned as is.
			if (process != null && PriorityClass != JobHandlerPriorityClass.Normal)
			{
				process.PriorityClass = (ProcessPriorityClass)PriorityClass;
			}
			return process;
		}

		/// <summary>
		/// Options are yielded lazily, and DispatchJobEnvelope prefixes each key with
		/// "JobHandler.".
		/// </summary>
		protected virtual IEnumerable<JobEnvelope.JobEnvelopeData> GetAdditionalJobOptions(
			WorkerProcess workerProcess, JobEnvelope jobEnvelope)
		{
			{
				string humanLogPath;
				long logBytesPerFile;
				WarningLevelType warningLevel;
				if (Logging.IsLogging)
				{
					string logDir = Logging.Path;
					// For example, with Logging.Path "C:\logs\app.txt", worker 2 logs to
					// "C:\logs\app_jh2.txt".
					var pathWithoutExt = Path.ChangeExtension(logDir, null);
					var logFilenameExtension = Path.GetExtension(logDir);
					humanLogPath =
						pathWithoutExt + "_jh" + workerProcess.WorkerNumber + logFilenameExtension;
					logBytesPerFile = Logging.Instance.LogRotationSize;
					warningLevel = Logging.Instance.WarningLevel;
				}
				else
				{
					// Without logging, the handler gets an empty path, a 262144-byte rotation size
					// and warning level none.
					humanLogPath = "";
					logBytesPerFile = 262144;
					warningLevel = WarningLevelType.none;
				}
				yield return new JobEnvelope.JobEnvelopeData("Logging", humanLogPath);
				yield return new JobEnvelope.JobEnvelopeData("LoggingRotSize", logBytesPerFile.ToString());
				yield return new JobEnvelope.JobEnvelopeData("LoggingWarningLevel", warningLevel.ToString());
			}

			{
				// A null fonts database path is sent as an empty string.
				string s = Platform.Platform.GetFontsDataBaseFile() ?? "";
				yield return new JobEnvelope.JobEnvelopeData("FontsDataBaseFile", s);
			}
		}

		protected virtual IEnumerable<JobEnvelope.JobEnvelopeData> GetStartupOptions(WorkerProcess workerProcess)
		{
			yield return new JobEnvelope.JobEnvelopeData("License", License.GetTemporaryLicense());
		}

		internal void SendStartupOptions(WorkerProcess workerProcess)
		{
			// Each startup option is encoded on its own line; the EndOfStartup command line marks
			// the end of the block.
			var properties = String.Join(Environment.NewLine,
				this.GetStartupOptions(workerProcess).Select(JobEnvelope.EncodeOption));
			workerProcess.SendMessage(properties);
			workerProcess.SendMessage("/\\Command/\\ EndOfStartup" + Environment.NewLine);
		}

		protected void DispatchJobEnvelope(WorkerProcess workerProcess, JobEnvelope jobEnvelope)
		{
			lock (workerProcess)
			{
				// StartJob and EnsureProcessExists run under the worker's lock, so a worker killed
				// earlier gets a process again here.
				workerProcess.StartJob(jobEnvelope);
				workerProcess.EnsureProcessExists();
			}

			// DoWorkProcess catches this TimeoutException and kills the worker.
			if (!workerProcess.WaitForConnection())
			{
				Log("WorkerProcess #" + workerProcess.WorkerNumber + " timed out while waiting for a connection to its JobHandler.");
				throw new System.TimeoutException("WaitForConnection timed out");
			}

			var jobDescr = jobEnvelope.GetJobDescription();

			var additionalJobOptions = GetAdditionalJobOptions(workerProcess, jobEnvelope);
			string extraOptions = String.Join(Environment.NewLine,
				additionalJobOptions.Select(i => JobEnvelope.EncodeOption("JobHandler." + i.Key, i.Value)));

			// Extra options are appended after the description, followed by a newline, and the
			// EndOfJob command closes the message.
			if (extraOptions.Length > 0)
				jobDescr = jobDescr + extraOptions + Environment.NewLine;

			Log("Sending JobEnvelope #" + jobEnvelope.ID + " to Handler #" + workerProcess.WorkerNumber + ".");

			workerProcess.SendMessage(jobDescr);
			workerProcess.SendMessage("/\\Command/\\ EndOfJob" + Environment.NewLine);
		}

		/// <summary>
		/// Returns true when the job's message stream has ended or the worker must stop; false
		/// tells the caller to keep reading. An empty message means the handler ended early, so the
		/// job is marked Failure.
		/// </summary>
		protected bool HandleWorkerMessage(JobEnvelope jobEnvelope, string message, int id, ref bool killForHealthReasons)
		{
			if (String.IsNullOrEmpty(message))
			{
				Log("Handler #" + id + " returned: '<null>'");
				if (jobEnvelope == null)
				{
					Log("ReceiveMessage returned empty. Handler #" + id + " may have terminated prematurely (JobEnvelope == null).");
				}
				else
				{
					Log("ReceiveMessage returned empty. Handler #" + id + " may have terminated prematurely.");
					jobEnvelope.SetStatus(JobStatus.Failure);
				}
				return true;
			}

			string[] lines = message.Split(new char[] { '\t' });

			// Handle command lines here.
			if (lines[0].Contains("/\\Command/\\ JobCompleted"))
			{
				Log("Handler #" + id + " returned: 'JobCompleted'");
				Log("Got JobCompleted.");
				return true;
			}

			if (lines.Length < 3)
				return false;

			// The connection appears broken.
			if (jobEnvelope == null)
			{
				if (Closing)
					return false;
				Log("Handler #" + id.ToString() + " appears to have been killed while it was sending a message.");
				return false;
			}

			if (lines[0] == "Progress" && lines.Length > 3)
			{
				Log("Got Progress.");
				int p = int.Parse(lines[2]);
				int total = int.Parse(lines[3]);
				FireAndForgetEvent(new JobProgressEventArgs(jobEnvelope, p, total));
			}
			else if (lines[0] == "Result")
			{
				// use the remainder as the message because some messages can contain tabs themselves
				var message_ = String.Join("\t", lines, 2, lines.Length - 2);
				jobEnvelope.ProcessResult(lines[1], message_, this);
				// A Failure whose message starts with "Catastrophic:", and every internal-error or
				// bad-data status, end the job and flag the worker to be killed. Any other status
				// keeps reading.
				switch (jobEnvelope.Status)
				{
					case JobStatus.Failure:
						if (jobEnvelope.Message != null &&
							jobEnvelope.Message.StartsWith("Catastrophic:"))
						{
							Log("Killing worker process #" + id + " for catastrophic reasons.");
							killForHealthReasons = true;
							return true;
						}
						break;
					case JobStatus.InternalError:
					case JobStatus.InternalErrorFailure:
					case JobStatus.BadData:
					case JobStatus.BadDataFailure:
						Log("Killing worker process #" + id + " for InternalError or Baddata reasons.");
						killForHealthReasons = true;
						return true;
				}
			}

			return false;
		}

		protected void FireJobCompletedEvent(WorkerProcess workerProcess)
		{
			var jobEnvelope = workerProcess.JobEnvelope;
			// Nothing is queued when the worker no longer holds a job.
			if (jobEnvelope == null)
			{
				return;
			}
			// The duration runs from the start time in the worker's statistics; JobsProcessed
			// feeds the recycle check.
			var duration = DateTime.Now - workerProcess.Statistics.CurrentStartTime;
			Log(String.Format("FireAndForgetEvent for JobID = {0}, status = {1}",
				jobEnvelope.ID, jobEnvelope.Status.ToString()));
			FireAndForgetEvent(new JobCompletedEventArgs(jobEnvelope, duration));
			workerProcess.JobsProcessed++;
		}

		protected virtual bool DispatchAndRunJobEnvelope(WorkerProcess workerProcess, JobEnvelope jobEnvelope)
		{
			DispatchJobEnvelope(workerProcess, jobEnvelope);

			bool killForHealthReasons = false;
			// Reads until HandleWorkerMessage ends the job or the worker is killed, for example by
			// the timeout check or a progress Cancel.
			while (workerProcess.NotKilled())
			{
				string message = workerProcess.ReceiveMessage();

				if (this.HandleWorkerMessage(workerProcess.JobEnvelope, message, workerProcess.WorkerNumber,
					ref killForHealthReasons))
				{
					break;
				}
			}

			// Always call FireJobCompletedEvent.
			this.FireJobCompletedEvent(workerProcess);

			// Other checks.
			if (this.WorkerJobsBeforeRecycle != 0 && workerProcess.JobsProcessed >= this.WorkerJobsBeforeRecycle)
			{
				killForHealthReasons = true;
			}
			return !killForHealthReasons;
		}

		/// <summary>
		/// Takes jobs from the queue and runs them on the given worker process until the JobProcessor is closing.
		/// </summary>
		internal void DoWorkProcess(object args)
		{
			// A thread started with anything other than a WorkerProcess ends at once.
			var workerProcess = args as WorkerProcess;
			if (workerProcess == null)
				return;

			int numberProcessed = 0;

			while (!Closing)
			{
				JobEnvelope jobEnvelope = GetNextJob();
				if (jobEnvelope == null)
				{
					// QueueEmpty needs Running as well as one finished job and an idle processor.
					if (!queueEmptySent && Running && numberProcessed > 0 && !IsBusy())
					{
						FireAndForgetEvent(new QueueEmptyEventArgs(this));
					}
					// Waits at most 2 seconds, so an idle worker rechecks Closing and the queue at
					// least that often.
					jobSubmittedEvent.WaitOne(2000);
					continue;
				}

				bool killWorkerProcess;
				try
				{
					killWorkerProcess = !this.DispatchAndRunJobEnvelope(workerProcess, jobEnvelope);
				}
				catch (System.TimeoutException)
				{
					killWorkerProcess = true;
				}
				if (killWorkerProcess)
				{
					workerProcess.KillProcess();
					// After a kill the recycle counter starts again from zero.
					workerProcess.JobsProcessed = 0;
				}

				// Mark as job completed, otherwise JobProcessor won't call
				// it again on this JobEnvelope.
				workerProcess.EndJob();

				++numberProcessed;

				AddJobToStatistics();
				// Timeouts are checked after every job, in addition to the timer.
				CheckForTimeouts();
			}
		}

		/// <summary>
		/// Runs on the timer thread and on worker threads, under workerLock. For example, with the
		/// 30-minute default, a job running 31 minutes is marked TimedOutFailure, its worker is
		/// killed, and a completion event is queued; a job at exactly 30 minutes is kept.
		/// </summary>
		void CheckForTimeouts()
		{
			lock (workerLock)
			{
				DateTime now = System.DateTime.Now;
				foreach (WorkerProcess workerProcess in workerProcesses)
				{
					JobEnvelope jobEnvelope = workerProcess.JobEnvelope;

					// Skip workers without an active job.
					if (!workerProcess.Statistics.Active || jobEnvelope == null)
						continue;

					TimeSpan duration = now - workerProcess.Statistics.CurrentStartTime;
					if (duration <= WorkerTimeOut)
						continue;
					jobEnvelope.SetStatus(JobStatus.TimedOutFailure);
					var args = new JobCompletedEventArgs(jobEnvelope, duration);

					workerProcess.KillProcess();
					workerProcess.JobsProcessed = 0;

					FireAndForgetEvent(args);
				}
			}
		}


		public static void WorkerMain()
		{
			// Runs a JobHandler on the calling thread.
			JobHandler jobHandler = new JobHandler();
			jobHandler.Run();
		}

		protected void SetJobEnvelopeStatus(JobEnvelope jobEnvelope, JobStatus status, string message = null)
		{
			// Forwards to JobHandler.ChangeJobEnvelopeStatus.
			JobHandler.ChangeJobEnvelopeStatus(jobEnvelope, status, message);
		}


		/// <summary>
		/// Removes abandoned "wid_*" temporary folders that have not been written to for more than four hours.
		/// </summary>
		static void CleanupAbandonedResults()
		{
			// The static flag limits the sweep to once per process.
			if (alreadyCleanedUp)
				return;
			alreadyCleanedUp = true;

			// Clean up abandoned WorkerResults directories
			DordeRo.Platform.Platform.GetTempDirectory();
			string prefix = System.IO.Path.Combine(
				System.IO.Path.GetTempPath(), "BelsaTra", "DordeRo");
			if (!System.IO.Directory.Exists(prefix))
				return;

			string[] wid_paths = System.IO.Directory.GetDirectories(
				prefix, "wid_*", System.IO.SearchOption.TopDirectoryOnly);
			if (wid_paths.Length < 1)
				return;

			// stop if a directory matches a running process
			HashSet<string> activeIdsHashSet = new HashSet<string>(
				Process.GetProcesses().Select(p => p.Id.ToString("D10")));

			// Running process IDs are formatted as ten digits, so process 4321 becomes
			// "0000004321", which matches the folder "wid_0000004321".
			foreach (var s in wid_paths)
			{
				// The folder name less its "wid_" prefix is the ten-digit process id, and one
				// match ends the whole cleanup before anything is deleted.
				if (activeIdsHashSet.Contains(System.IO.Path.GetFileName(s).Substring(4)))
					return;
			}

			// A folder's age is measured from the later of its creation and last-write times, and
			// folders over 240 minutes old are deleted recursively with failures ignored. For
			// example, a folder created 5 hours ago but written 3 hours ago is 180 minutes old and
			// is kept.
			DateTime now = System.DateTime.Now;
			foreach (var s in wid_paths)
			{
				DirectoryInfo di = new DirectoryInfo(s);
				DateTime creation_t = di.CreationTime;
				DateTime write_t = di.LastWriteTime;
				if (write_t < creation_t)
					write_t = creation_t;

				// 4 hours old folders will be removed
				if ((now - write_t).TotalMinutes > 4 * 60 /*4 hours*/)
				{
					try { System.IO.Directory.Delete(s, true); }
					catch (Exception) { }
				}
			}
		}

		/// <summary>
		/// Static, so it is shared by every JobProcessor in the process.
		/// </summary>
		static bool alreadyCleanedUp = false;

	}


}
