using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DordeRo.Plumbing;
using DordeRo.Services.Plumbing;
using static DordeRo.Services.Plumbing.WorkerProcess;
using DordeRo.Configuration;
using System.Text;
using DordeRo.Platform;

namespace DordeRo.Services
{
    /// <summary>
    /// Handler responsible for retrieving JobEnvelopes and executing them. 
    /// </summary>
    public class JobHandler
    {
        string currentLogPath = null;
        string currentFontDatabase = null;

        /// <summary>
        /// Method called when initial message exchange is done. The <see cref="IMessageChannel"/> can be
        /// used to communicate from the processor to the rest of the system. 
        /// </summary>
        /// <param name="channel">Interface to issue commands to the processor.</param>
        protected virtual void OnConnected(IMessageChannel channel)
        {
        }

        /// <summary>
        /// Method called when a <see cref="JobEnvelope" /> is about to executed. 
        /// </summary>
        /// <param name="channel">Interface to issue commands to the processor.</param>
        /// <param name="jobEnvelope">The JobEnvelope that is about to execute.</param>
        protected virtual void OnJobStarted(IMessageChannel channel, JobEnvelope jobEnvelope)
        {            
        }

        /// <summary>
        /// Method called when a <see cref="JobEnvelope" /> has finished. 
        /// </summary>
        /// <param name="channel">Interface to issue commands to the processor.</param>
        /// <param name="jobEnvelope">The JobEnvelope that is finished.</param>
        /// <remarks>
        /// The JobEnvelope is only the instance that is communicated by this
        /// worker process. The status may differ from the document that was
        /// actually processed depending on how the message routing works in your
        /// system.
        /// </remarks>
        protected virtual void OnJobFinished(IMessageChannel channel, JobEnvelope jobEnvelope)
        {            
        }

        /// <summary>
        /// Log a message to the application log, if logging has been enabled.
        /// </summary>
        /// <param name="message">Message to log.</param>
        protected virtual void Log(string message)
        {
            DordeRo.Plumbing.Logging.WriteLine(message);
        }

        /// <summary>
        /// Process option logging.
        /// </summary>
        protected virtual void ProcessAdditionalJobOptions(IEnumerable<JobEnvelope.JobEnvelopeData> options, JobEnvelope envelope)
        {
            foreach (JobEnvelope.JobEnvelopeData option in options)
            {
                switch (option.Key)
                {
                    case "Logging":
                        var loggingPath = option.Value;
                        if (currentLogPath != loggingPath)
                        {
                            if (String.IsNullOrEmpty(loggingPath))
                            {
                                // disable logging
                                DordeRo.Plumbing.Logging.Instance.Path = null;
                            }
                            else
                            {
                                // A new log path resets the rotation size to 1 << 18 = 262144. A
                                // LoggingRotSize option therefore only lasts if it comes after
                                // Logging in the same job or no later job changes the path.
                                DordeRo.Plumbing.Logging.Instance.LogRotationSize = 1 << 18;
                                DordeRo.Plumbing.Logging.Instance.Path = loggingPath;
                            }
                            currentLogPath = loggingPath;
                        }
                        break;

                    case "LoggingRotSize":
                        // Int64.Parse throws on a missing or non-numeric value. The exception
                        // leaves this method, so Run reports the job as "Invalid Job".
                        var logSize = Int64.Parse(option.Value);
                        DordeRo.Plumbing.Logging.Instance.LogRotationSize = logSize;
                        break;

                    case "LoggingWarningLevel":
                        var warningLevelStr = option.Value;
                        // Enum.Parse is case-sensitive here and throws on an unknown name; as with
                        // the rotation size, the failure surfaces as an invalid job.
                        var warningLevel = (WarningLevelType) Enum.Parse(typeof (WarningLevelType), warningLevelStr);
                        DordeRo.Plumbing.Logging.Instance.WarningLevel = warningLevel;
                        break;

                    case "FontsDataBaseFile":
                        var fontDataBase = option.Value;
                        // The font database is only set again when the file name changes, so
                        // identical values across jobs do not reload it.
                        if (currentFontDatabase != fontDataBase)
                        {
                            DordeRo.Platform.Platform.SetFontsDataBaseFile(fontDataBase);
                            currentFontDatabase = fontDataBase;
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// Applies options sent before EndOfStartup. Keys other than License are ignored at this
        /// stage.
        /// </summary>
        protected virtual void ProcessStartupOptions(IEnumerable<JobEnvelope.JobEnvelopeData> options)
        {
            foreach (JobEnvelope.JobEnvelopeData option in options)
            {
                if (option.Key == "License")
                {
                    try
                    {
                        License.LoadTemporaryLicense(option.Value);
                    }
                    catch (InvalidLicenseException ex)
                    {
                        this.Log("Received invalid license: " + ex.Message);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Method called to initialize the application before starting
        /// the actual message loop. Use this method to load licenses
        /// instead of putting the logic in the constructor.
        /// </summary>
        protected virtual void Initialize()
        {
            // Runs before the Ready message, so the parent never sends work until installation has
            // finished.
            Installer.Initialize(null);
        }

        /// <summary>
        /// Start the message loop.
        /// </summary>
        public void Run()
        {
            // initialize the application
            Initialize();

            // log a start message
            Log("Handler started.");


            // create message channel
            var channel = new ClientMessageChannel();

            // send initial ready to parent
            channel.SendMessage("Ready");


            // read messages until receive EndOfStartup and put these as additional options
            var options = new StringBuilder();
            // Startup phase: collects every line until EndOfStartup. An Exit command or a broken
            // pipe here ends the worker before any job runs.
            while (true)
            {
                // -1 waits without a timeout. A null result is treated as a closed pipe, which is
                // the only way this loop ends without a command.
                var messageString = channel.ReceiveMessage(-1);
                if (messageString == null)
                {
                    // read 0 bytes == pipe broken. Exit
                    Log("Got null/empty read, pipe broken. Exiting");
                    return;
                }
                // Exit is tested before EndOfStartup, so a line containing both exits. Commands
                // are matched with Contains, so a line that only includes a command text also
                // triggers it.
                if (messageString.Contains(@"/\Command/\ Exit"))
                {
                    // we got a valid exit command, exit the process
                    Log("Exiting");
                    channel.SendMessage(@"/\Command/\ Exiting");
                    return;
                }
                if (messageString.Contains(@"/\Command/\ EndOfStartup"))
                {
                    break;
                }
                options.AppendLine(messageString);
            }

            // Startup options are applied once, before OnConnected and before any job is read.
            ProcessStartupOptions(JobEnvelope.ParseOptions(options.ToString()));

            OnConnected(channel);

            // read messages until encounter EndOfJob - when we have a full job description
            while (true)
            {

                // reset the start of job environment and; begin reading in a new job 
                options = new StringBuilder();
                // read job definition
                while (true)
                {
                    // Job phase: lines build up until EndOfJob. Here EndOfJob is tested before
                    // Exit, which is the reverse of the startup loop.
                    var messageString = channel.ReceiveMessage(-1);
                    if (messageString == null)
                    {
                        // read 0 bytes == pipe broken. Exit
                        Log("Got null/empty read, pipe broken. Exiting");
                        return;
                    }
                    if (messageString.Contains(@"/\Command/\ EndOfJob"))
                    {
                        // got enough data received break to process 
                        // and deliver the goods 
                        Log("Got EndOfJob...");
                        break;
                    }
                    if (messageString.Contains(@"/\Command/\ Exit"))
                    {
                        // we got a valid exit command, exit the process
                        Log("Exiting");
                        channel.SendMessage(@"/\Command/\ Exiting");
                        return;
                    }

                    options.AppendLine(messageString);
                }
               
                // we got a bunch of messages until EndOfJob - create a job envelope out of it
                bool badJobEnvelope = false;
                JobEnvelope jobEnvelope = null;
                Log("Job Started");

                var optionsString = options.ToString();
                try
                {
                    // The job options (Logging, FontsDataBaseFile, etc.) are applied through
                    // ProcessAdditionalJobOptions during parsing. A throw from there is handled
                    // like a parse error.
                    jobEnvelope = JobEnvelope.Parse(optionsString, channel, ProcessAdditionalJobOptions);
                }
                catch (Exception ex)
                {
                    Log("Couldn't parse JobEnvelope due to " + ex.GetType().Name + ": " + ex.Message);
                    Log("JobEnvelope description:" + Environment.NewLine + optionsString);

                    // we are unable to create a valid job envelope 
                    //
                    // send messages to respond that job failed and tell that job processor
                    // has completed this job
                    channel.SendMessage("Result\tMessage\tInvalid Job");
                    channel.SendMessage("Result\tStatus\tFailure");
                    channel.SendMessage(@"/\Command/\ JobCompleted");
                    badJobEnvelope = true;
                }

                // we got a valid job envelope -
                // hand it and wait for a response          
                if (!badJobEnvelope)
                {
                    // OnJobStarted and OnJobFinished only run for envelopes that parsed. Neither
                    // is called for an invalid job.
                    OnJobStarted(channel, jobEnvelope);
                    // inform that the job has started
                    channel.SendMessage("Result\tStatus\tStarted");
                    Log("Processor knows job is started.");
                    // Passing true means every exception from the job is reported over the
                    // channel, so the loop continues and JobCompleted is always sent.
                    ExecuteJobEnvelope(jobEnvelope, channel, true);
                    OnJobFinished(channel, jobEnvelope);
                    
                    // tell that job processor has completed this job
                    channel.SendMessage(@"/\Command/\ JobCompleted");
                }
            }
        }

        /// <summary>
        /// Set the status to the provided <see cref="JobEnvelope"/>.
        /// </summary>
        /// <param name="jobEnvelope">The associated job envelope.</param>
        /// <param name="status">The new status.</param>
        /// <param name="message">Optional. The message to report.</param>
        protected void SetJobEnvelopeStatus(JobEnvelope jobEnvelope, JobStatus status, string message = null)
        {
            ChangeJobEnvelopeStatus(jobEnvelope, status, message);
        }

        /// <summary>
        /// A null message keeps the envelope's existing message. Only the status is always
        /// overwritten.
        /// </summary>
        internal static void ChangeJobEnvelopeStatus(JobEnvelope jobEnvelope, JobStatus status, string message = null)
        {
            jobEnvelope.SetStatus(status);
            if (message != null) 
                jobEnvelope.SetMessage(message);
        }
    
        /// <summary>
        /// Execute the <see cref="JobEnvelope"/>contents.
        /// </summary>
        /// <param name="jobEnvelope">The JobEnvelope to execute.</param>
        /// <param name="messageChannel">Interface to communicate to the worker process.</param>
        /// <param name="catchCatastrophicErrors">Selects if catastrophic errors in e.g. reader or writer should be caught and reported via the IMessageChannel. If set to false, catastrophic errors are rethrown, which prevents a proper end of transmission.</param>
        internal static void ExecuteJobEnvelope(JobEnvelope jobEnvelope, IMessageChannel messageChannel, bool catchCatastrophicErrors)
        {
            try
            {
                jobEnvelope.Execute();
                // EmitResults is skipped when Execute throws, so the only results the parent sees
                // are the Message and Status lines sent below.
                jobEnvelope.EmitResults();
            }
            catch (Exception ex)
            {
                // File and access errors are always reported. Other exceptions are only reported
                // when catchCatastrophicErrors is set and are otherwise rethrown.
                if ((ex is FileNotFoundException) || (ex is IOException) || (ex is UnauthorizedAccessException)
                    || (catchCatastrophicErrors))
                {
                    // File and access errors keep their plain message, and everything else is
                    // prefixed with "Catastrophic: ". The message is encoded because it may
                    // contain tabs or line breaks that would break the message format.
                    string message = ex is FileNotFoundException || ex is IOException || ex is UnauthorizedAccessException ? ex.Message : "Catastrophic: " + ex.Message;
                  
                    messageChannel.SendMessage("Result\tMessage\t" + JobEnvelope.EncodeString(message));
                    messageChannel.SendMessage("Result\tStatus\tFailure");
                }
                else
                {
                    throw;
                }
            }
        }        
    }

    public class JobProgressEventArgs : EventArgs
    {
        public JobProgressEventArgs(JobEnvelope jobEnvelope, int position, int maximum)
        {
            JobEnvelope = jobEnvelope;
            Position = position;
            Maximum = maximum;
        }

        public JobEnvelope JobEnvelope { get; private set; }

        public bool Cancel { get; set; }

        public int Maximum{get;private set;}

        public int Position{get;private set;}
    }

    public class JobCompletedEventArgs : EventArgs
    {
        public JobCompletedEventArgs(JobEnvelope jobEnvelope, TimeSpan elapsedTime)
        {
            JobEnvelope = jobEnvelope;
            ElapsedTime = elapsedTime;
        }

        public JobEnvelope JobEnvelope { get; private set; }

        public TimeSpan ElapsedTime { get; private set; }
    }

    public class QueueEmptyEventArgs : EventArgs
    {
        internal JobProcessor jobProcessor;
        public QueueEmptyEventArgs(JobProcessor jobProcessor)
        {
          this.jobProcessor = jobProcessor;
        }
    }

    /// <summary>
    /// Bounded map from hash to id that remembers insertion order. Hashes[0] is always the oldest
    /// entry, and it is evicted once the count goes over MaxItems.
    /// </summary>
    class DuplicateDictionary
    {
        private Dictionary<string, int> Ids { get; set; }
        private List<string> Hashes { get; set; }
        private int MaxItems { get; set; }

        public DuplicateDictionary(int maxItems)
        {
            Ids = new Dictionary<string, int>();
            Hashes = new List<string>();
            MaxItems = maxItems;
        }

        public int GetId(string hash)
        {
            // A null or unknown hash yields -1, so -1 cannot be told apart from an id that was
            // stored as -1.
            if (hash != null && Ids.ContainsKey(hash))
                return Ids[hash];
            return -1;
        }
        public void Add(string hash, int id)
        {
            // Adding the same pair again only refreshes its recency. For example, with MaxItems 2
            // and entries a, b, calling Add(a) gives b, a, so the next new hash evicts b.
            if (GetId(hash) == id)
            {
                // if hash and id are already mapped reinsert hash to move it to front (ie latest hashes)
                Hashes.Remove(hash);
                Hashes.Add(hash);
                return;
            }
            // If the hash is already mapped to a different id, the id is replaced and the hash is
            // moved to the end of the list, so each hash appears in the list only once.
            Ids[hash] = id;
            Hashes.Remove(hash);
            Hashes.Add(hash);
            // A MaxItems of zero or less disables eviction. At most one entry is evicted per Add,
            // which is enough because each Add grows the list by one.
            if (MaxItems > 0 && Hashes.Count > MaxItems)
            {
                RemoveHash(Hashes[0]);
            }
        }
        public void RemoveHash(string hash)
        {
            Ids.Remove(hash);
            Hashes.Remove(hash);
        }
        public void RemoveId(int id)
        {
            // ToList takes a snapshot first, because RemoveHash changes Hashes and the enumeration
            // would otherwise fail.
            foreach (var hash in Hashes.Where(i => Ids[i] == id).ToList())
            {
                RemoveHash(hash);
            }
        }

        public void Clear()
        {
            Ids.Clear();
            Hashes.Clear();
        }
    }

}
