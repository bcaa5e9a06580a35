using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using static DordeRo.Services.Plumbing.WorkerProcess;
using DordeRo.Converters;
using DordeRo.Plumbing;
using DordeRo.Properties;

namespace DordeRo.Services.Plumbing
{
    /// <summary>
    /// Base for a custom class derived from JobEnvelope which describes any
    /// job to be done by the job system.
    /// </summary>
    /// <remarks>
    /// <para>JobEnvelopes are used as the public interface for communicating
    /// with the JobProcessor from client programs.  It wraps in a single object
    /// all of the parameters needed to describe the job to the processor.
    /// Public properties describe the input and output files, as well as
    /// specifying the job to perform, and they serve as the return data after
    /// the job completes.
    /// <p/>
    /// To describe the actual job to be done by the processor, classes
    /// that extend JobEnvelope are written.  There are already custom
    /// classes for many common Free-From conversion jobs.
    /// <p/>
    /// When a job is queued from a client using
    /// JobProcessor.ProcessJobAsync, the JobEnvelope is examined to
    /// discover what job to perform, and it is handed off to the most
    /// appropriate JobHandler.  A copy of the JobEnvelope that is passed
    /// to the processor is not passed to the JobHandler, and once a
    /// JobHandler is assigned to process a job, the envelope used in
    /// JobProcessor.ProcessJobAsync is not used again.  The JobHandler
    /// reconstructs a new JobEnvelope using the JobEnvelope.Parse method
    /// to interpret the data originally placed into an encoded job description.
    /// <p/>
    /// To perform its work, the JobHandler calls Execute on the JobEnvelope
    /// object that it has reconsructed.
    /// </remarks>

    public abstract class JobEnvelope : IDisposable
    {
        public class JobEnvelopeData
        {
            public string Key { get; set; }
            public string Value { get; set; }

            public JobEnvelopeData(string key, string value)
            {
                Key = key;
                Value = value;
            }

            public override string ToString()
            {
                return Key + " => " + Value;
            }
        }

        internal const string ResultPrefix = "Result";
        internal const string JobHandlerOptionPrefix = "JobHandler.";
        internal const string ProgressPrefix = "Progress";
        internal const string CommandPrefix = "/\\Command/\\ ";

        /// <summary>
        /// Performs the job described by this envelope.
        /// </summary>
        public abstract void Execute();

        /// <summary>
        /// Cancels the conversion for the current JobEnvelope by
        /// calling 'Cancel' on the current converter object, if a job is
        /// running.
        /// </summary>
        public virtual void Cancel()
        {
            lock (this)
            {
                if (cancellableConverter != null)
                    cancellableConverter.Cancel();
            }
        }

        private static readonly Dictionary<Type, string> CustomJobEnvelopeTypes = new Dictionary<Type, string>();

        private bool serverSide;
        private DateTime timeStarted;
        private DateTime timeFinished;

        /// <summary>
        /// Specifies the type of license that the user has.
        /// </summary>
        /// <param name="permissionsRequired">Summarises the minimum level of license we need
        /// to allow execution of this operation.
        /// </param>
        /// <remarks>Pass as a value of LicensePermissions.None to allow this 
        /// job envelope to run in unlicensed, unactivated mode.</remarks>
        protected JobEnvelope(LicensePermissions permissionsRequired)
        {
            // None and PdfFree never need a license check. Any other permission throws from the
            // constructor unless License.Allows grants it.
            if (permissionsRequired != LicensePermissions.None
                && permissionsRequired != LicensePermissions.PdfFree
                && !instantiatingCustomEnvelope)
            {
                if (!License.Allows(permissionsRequired))
                    throw new InvalidOperationException(Resources.LicenseViolation);
            }

            OutputPaths = new List<string>();
            Message = "";
            Duplicate = false;
            timeFinished = DateTime.MinValue;
            timeStarted = DateTime.MinValue;
        }

        protected JobEnvelope() : this(LicensePermissions.None)
        {
        }

        #region Public Properties
        /// <summary>
        /// The user-specified 'SourcePath' property
        /// </summary>
        /// <remarks>Normally, this will identify the
        /// path of the original file that is to be processed, and this will
        /// determine which type of JobHandler is asked to process the job. 
        /// In some cases, however, the job envelope may describe a 
        /// processing task that doesn't involve any original file.  In that
        /// case, this property either would be null or would specify
        /// some other file from which it was significant to infer what
        /// type of JobHandler should be used to process the job, if the job
        /// type itself hasn't been specified in some other way.
        /// </remarks>

        public string SourcePath { get; set; }

        /// <summary>
        /// The user-supplied 'CustomData' associated with the job
        /// </summary>
        /// <remarks>The job processing system is completely oblivous to
        /// the contents of of this property.  The property is made available
        /// so that client programs can use this to associate a mode
        /// meaningful structure with a job that will be encapsulated by the
        /// JobEnvelope.  For example, the client program might use this to
        /// associate a primary key for a column in a database table which
        /// might or might not have been the SourcePath property.<br/>
        /// <b>Note:</b> If this property is set to a non-null non-String value,
        /// then the JobEnvelope will not attempt to encode or decode it within
        /// the job description.</remarks> 
        public object CustomData { get; set; }

        /// <summary>
        /// A list of all of the output paths that are to be written by
        /// the job when processsed.  In most cases, a job envelope
        /// would produce a single output file, but derived classes may
        /// elect to add more output paths to this list when processing
        /// completes.
        /// </summary>
        public IList<string> OutputPaths { get;  protected set; }

        /// <summary>
        /// If not null, this property directs the JobHandler to save all
        /// of its output files to the folder described by this property,
        /// as opposed to the folder where the SourcePath was located.
        /// </summary>
        public string OutputFolder { get; set; }

        /// <summary>
        /// The Status of the job as it is processing, or after the processing
        /// is completed
        /// </summary>
        public JobStatus Status { get; protected set; }

        /// <summary>
        /// A message describing the status of the job.  If the Status is
        /// JobStatus.Failure, then this property should describe why
        /// the job failed.
        /// </summary>
        public string Message { get; protected set; } 

        /// <summary>
        /// An index that uniquely identifies the job.
        /// </summary>
        /// <remarks>
        /// JobEnvelopes might get copied, and multiple copies of an envelope
        /// might get used to describe the same job.  This property uniquely
        /// identifies in this process a job being processed.  In addition, the
        /// process tries to assign job ID's that are unique across all
        /// managaed processes.
        /// </remarks>
        public int ID { get; private set; }

        public bool DoProgress { get; set; }

        /// <summary>
        /// Used for jobs that have character-by-character highlight information
        /// which is created at the same time as the output document.  In that
        /// situations, we handle the job synchronously to ensure that the
        /// highlight file is written while the source document is still open
        /// and the output document hasn't be deleted or moved by the client
        /// application.
        /// </summary>
        public bool NoCopies { get; set; }

        public bool Duplicate { get; set; }

        // returns the time between the start of the job to the end of the job
        public TimeSpan ProcessDuration
        {
            get
            {
                if (timeStarted == DateTime.MinValue || timeFinished == DateTime.MinValue)
                    return TimeSpan.Zero;

                return timeFinished.Subtract(timeStarted);
            }

        }

        #endregion

        #region Virtual Protected Members

        /// <summary>
        /// The name of the derived JobEnvelope class
        /// </summary>
        /// <remarks>What JobHandler gets chosen to handle this job is determined
        /// by examining the this Name this property</remarks>
        public virtual string Name { get { return GetType().Name; } }

        protected void ApplyOptions()
        {
        }

        private int lastProgressPercent = -1;

        /// <summary>
        /// The default behavior that applies the 'standard' event arguments passed
        /// from a converter and provides a simple 4-stage progress report.  Derived
        /// classes with complex progress reporting needs can override this method
        /// to provide a custom mechanism for processing progress.
        /// </summary>
        /// <remarks>Overriding classes should not call this method from
        /// the overriding code.  The system calls is as needed</remarks>
        /// <param name="e"></param>
        protected virtual double GetProgressPercent(ProgressEventArgs e)
        {
            return Get4StageProgressPercent(e);
        }
        
        protected void HandleProgress(object sender, ProgressEventArgs e)
        {
            var overallPercent = GetProgressPercent(e);
            UpdateProgress(overallPercent);
        }

        protected void UpdateProgress(double overallPercent)
        {
            // On the client side there is no OutputChannel, so returning here also prevents a null
            // channel from being used in SendMessage.
            if (!serverSide) // i.e. we are at the client side so there would be no listerer so no point having the following code
            {
                return;
            }

            //make it easier to get 0 and 100 exactly
            double roundedPercent = overallPercent;
            // Values under 2 snap to 0 and values over 98 snap to 100, so both ends are reported
            // exactly. For example, 98.5 becomes 100 and 1.9 becomes 0.
            if (roundedPercent < 2) roundedPercent = 0;
            if (roundedPercent > 98) roundedPercent = 100;


            // Truncating to an int and comparing with the last value sent means at most one
            // message per whole percent. lastProgressPercent starts at -1, so the first update is
            // always sent.
            int p = (int)roundedPercent;
            if (p != lastProgressPercent)
            {
                // Message format: Progress<TAB>ID<TAB>percent<TAB>100.
                SendMessage(ProgressPrefix + "\t" + ID + "\t" + p + "\t" + 100);
                lastProgressPercent = p;
            }
        }

        #region Three and Four stage progress helpers

        /// <summary>
        /// Each named stage takes a third of the range. For example, loading at 50 gives
        /// 0.5*33.333+33.333 ≈ 50.
        /// </summary>
        protected double Get3StageProgressPercent(ProgressEventArgs e)
        {
            switch (e.StatusDescription)
            {
                // Pre-parse
                case "PDFPreScanInfoText":
                    return (e.Progress / 100.0) * 33.333; // 1/3rd of totals

                // Full parse
                case "PDFLoadingInfoText":
                    return (e.Progress / 100.0) * 33.333 + 33.333; // second 1/3rd

                // Convert
                case "PDFConvertingInfoText":
                    return (e.Progress / 100.0) * 33.333 + 66.667; // third 1/3rd

                default:
                    return (e.Progress * 100.0) / e.MaxProgress;
            }
        }

        /// <summary>
        /// Each named stage takes a quarter of the range, and its Progress is taken as 0..100. For
        /// example, converting at 40 gives 0.4*25+50 = 60. Other descriptions use
        /// Progress/MaxProgress; a MaxProgress of 0 gives Infinity or NaN for the double division.
        /// </summary>
        protected double Get4StageProgressPercent(ProgressEventArgs e)
        {
            switch (e.StatusDescription)
            {
                // Pre-parse
                case "PDFPreScanInfoText":
                    return (e.Progress / 100.0) * 25.0; // 1/4 of totals                 
               
                // Full parse
                case "PDFLoadingInfoText":
                    return (e.Progress / 100.0) * 25.0 + 25.0; // 2nd 1/4
                 
                // Convert
                case "PDFConvertingInfoText":
                    return (e.Progress / 100.0) * 25.0 + 50.0; //3rd 1/4                  
                     

                case "WritingFileMessage":
                    return (e.Progress / 100.0) * 25.0 + 75.0; // 4th 1/4  
                  

                default:

                    return (e.Progress * 100.0) / e.MaxProgress;
            }
        }

        #endregion

        
        /// <summary>
        /// Provide as each derived JobEnvelope a list of its own options descrbing
        /// itself, so it can encode itself.  All encodings of the basic JobEnvelope
        /// class are handled by a base implementation, so derived classes that only
        /// want to encode the job envelope data provided by the base class don't need
        /// to override this method.
        /// </summary>
        /// <remarks>All JobEnvelope derived classes which have properties or fields
        /// which they wish to record as return results (in other words, information
        /// which is returned by the job, as opposed to information specifying
        /// some aspect of the request) should override ProcessResult and record
        /// these results there.</remarks>
        protected virtual IEnumerable<JobEnvelopeData> GetJobOptions()
        {
            yield return new JobEnvelopeData("Name", Name);
        }

        /// <summary>
        /// Derived implementations override this method to process job
        /// options that have been read from the encoded job description.
        /// </summary>
        protected virtual void ProcessJobOption(JobEnvelopeData option)
        {
        }

        /// <summary>
        /// A back-channelish pathway where a derived class can return
        /// information about the results of a job to a client (usually about 
        /// modifications to the job by the job processor.
        /// </summary>
        protected virtual IEnumerable<JobEnvelopeData> GetResults()
        {
            foreach (string p in OutputPaths)
                yield return new JobEnvelopeData("OutputPath", p);

            if (!String.IsNullOrEmpty(Message))
                yield return new JobEnvelopeData("Message", Message);

            yield return new JobEnvelopeData("Status", Status.ToString());
        }

        /// <summary>
        /// Derived classes override this method if they add properties to
        /// to a job description that can receive results from job processing
        /// and they want to then be able to receive such updates when using using
        /// the job envelope.  Client code does not usually call this directly.
        /// </summary>
        protected virtual bool ProcessResult(JobEnvelopeData result)
        {
            switch (result.Key)
            {
                case "Status":
                    Status = JobEnvelopeHelper.ParseJobStatus(result.Value);
                    break;

                case "Message":
                    Message = result.Value;
                    break;

                case "OutputPath":
                    OutputPaths.Add(result.Value);
                    break;

                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns as a hex-string a hash of the parameters that define this job
        /// envelope and its associated files.  If the file is considered undefined
        /// (i.e., does not exist) or the job otherwise inappropriate for caching
        /// null is returned to indicate no hash can be computed.
        /// </summary>
        /// <returns></returns>
        public virtual string GetHashString()
        {
            const string seperator = "\t";

            string appendedData = CustomData as string;
            if (CustomData != null && appendedData == null) // We don't handle caching unknown attached structures
                return null;
            if (!File.Exists(SourcePath)) // don't know how to handle missing files
                return null;

            StringBuilder allOptions = new StringBuilder();

            // The options text comes first, then the string CustomData, then the hex SHA-1 of the
            // file. All of it is hashed again with SHA-1, so any change to an option or to the
            // file changes the key.
            foreach (var option in GetJobOptions())
                allOptions.AppendLine(option.Key + seperator + option.Value);

            if (!String.IsNullOrEmpty(appendedData))
                allOptions.Append(appendedData);

            string extraData = allOptions.ToString(); // We add this to make the hashcode unique

            try
            {
                using (SHA1Managed hashAlgorithm = new SHA1Managed())
                {
                    string fileHashCode; // This is a hashable representation of the input file
                    // FileMode.Open with the default access asks for read/write. A read-only or
                    // locked source file throws, which the catch below turns into a null hash.
                    using (FileStream stream = new FileStream(SourcePath, FileMode.Open))
                    {
                        fileHashCode = BitConverter.ToString(hashAlgorithm.ComputeHash(stream));
                        fileHashCode = fileHashCode.Replace("-", "").ToLower(); // tidy up
                    }

                    using (var memoryStream = new MemoryStream())
                    {
                        // The extra data might be hard to parse back into an envelop, we just want unique strings
                        var data = Encoding.UTF8.GetBytes(extraData);

                        // Combine the customData and file hashs
                        memoryStream.Write(data, 0, data.Length);

                        data = Encoding.UTF8.GetBytes(fileHashCode);
                        memoryStream.Write(data, 0, data.Length);

                        memoryStream.Seek(0, SeekOrigin.Begin);
                        return BitConverter.ToString(hashAlgorithm.ComputeHash(memoryStream)).Replace("-", "").ToLower(); // tidy up
                    }
                }
            }
            catch (Exception)
            {
                return null; // unable to hash file for some reason
            }
        }

        #region Cancellable Converter
        private Converter cancellableConverter;

        /// <summary>
        /// Call from derived classes to get a disposable object which is useful
        /// for auto-managing the setting and clearing of the 'cancellableConverter'
        /// property.  Helps for easily working with 'using' statements.
        /// </summary>
        protected Disposer CancellableConverter(Converter converter)
        {
            // lock(this) matches Cancel, so the converter cannot be cleared halfway through a
            // Cancel call.
            lock (this)
                cancellableConverter = converter;

            return new Disposer(ClearCancellableConverter);
        }

        protected class Disposer : IDisposable
        {
            private Action disposeAction;

            public Disposer(Action disposeAction)
            {
                this.disposeAction = disposeAction;
            }

            /// <summary>
            /// The action is taken under the lock and then nulled, so it runs at most once even
            /// when Dispose is called again or from two threads. The action itself runs outside the
            /// lock.
            /// </summary>
            public void Dispose()
            {
                Action local;

                lock (this)
                {
                    if (disposeAction == null)
                        return;

                    local = disposeAction;
                    disposeAction = null;
                }

                local();
            }
        }

        private void ClearCancellableConverter() 
        {
            lock (this)
                cancellableConverter = null;
        }
        #endregion
        #endregion

        #region JobEnvelopeList encoding
        const char ConditionalEncodePrefixCharacter = '~';

        /// <summary>
        /// Convert to a string given a JobEnvelope option.
        /// </summary>
        internal static string EncodeOption(JobEnvelopeData option)
        {
            return EncodeOption(option.Key, option.Value);
        }

        /// <summary>
        /// Encode a JobEnvelope option (Key / Value pair) as a string. 
        /// </summary>
        internal static string EncodeOption(string key, string value)
        {
            string line = JobEnvelope.EncodeString(key)
                          + "\t"
                          + JobEnvelope.EncodeString(value);
            return line;
        }

        /// <summary>
        /// Encode a string using a modified UTF-7 encoding.
        /// </summary>
        internal static string EncodeString(String value)
        {
            // The backslash must be doubled before \n and \r are escaped. Otherwise the new
            // escapes would be doubled too, and decoding would not give back the original text.
            if (value != null)
            {
                value = value.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r");
            }
            else
            {
                value = "\\0";
            }

            return Utilities.ConvertUCS2toUTF7(value);
        }

        /// <summary>
        /// Encode a string using base64 encoding
        /// </summary>
        private static string EncodeBase64(string value)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }

        /// <summary>
        /// Strings that start with '~' or contain a character above 255 are written as '~' plus
        /// base64 of their UTF-8 bytes. Escaping a leading '~' keeps DecodeConditionalBase64 from
        /// misreading a plain value.
        /// </summary>
        private static string ConditionallyEncodeBase64(string value)
        {
            if (String.IsNullOrEmpty(value))
                return value;
            if (value[0] == ConditionalEncodePrefixCharacter)
                return ConditionalEncodePrefixCharacter + EncodeBase64(value);

            for (int i = 0; i < value.Length; i++)
                if (value[i] > 255)
                    return ConditionalEncodePrefixCharacter + EncodeBase64(value);

            return value;
        }

        /// <summary>
        /// Decode a string that uses base64 encoding with an optional modifier
        /// that conditionally inidcates that the string is encoded.  Unless the
        /// modifier indicates that base64 is being used, encoded stings are
        /// returned without being converted.
        /// </summary>
        private static string DecodeConditionalBase64(string value)
        {
            // A '~' prefix means base64 follows. An invalid base64 body throws FormatException.
            if (String.IsNullOrEmpty(value) || value[0] != ConditionalEncodePrefixCharacter)
                return value;

            byte[] bytes = Convert.FromBase64String(value.Substring(1));
            value = Encoding.UTF8.GetString(bytes);
            return value;
        }
                
        /// <summary>
        /// Decode a string using a UTF-7 encoding that handles newlines.
        /// </summary>
        private static string DecodeString(String value)
        {
            value = Utilities.ConvertUTF7toUCS2(value);

            if (value == @"\0")
                return null;

            StringBuilder result = new StringBuilder();
            int index = 0;
            int next = value.IndexOf('\\', index);
            // The loop needs at least one character after the backslash. A single backslash at the
            // very end stops the loop and is copied through unchanged by the tail append below.
            while (next >= 0 && next + 1 < value.Length)
            {
                if (next - index > 0)
                {
                    result.Append(value.Substring(index, next - index));
                }

                // Besides \n, \r and \\, this also accepts \t, which EncodeString never writes.
                // Tab is still the key/value separator, so a tab inside a key or value is not
                // escaped on the way out.
                char c = value[next + 1];
                index = next + 2;

                if (c == 'n')
                {
                    result.Append('\n');
                }
                else if (c == 'r')
                {
                    result.Append('\r');
                }
                else if (c == 't')
                {
                    result.Append('\t');
                }
                else if (c == '\\')
                {
                    result.Append('\\');
                }
                else
                {
                    // For an unknown escape, index steps back by one so the escaped character is
                    // kept. The backslash itself is dropped. For example, "a\xb" decodes to "axb".
                    index--;
                }

                next = value.IndexOf('\\', index);
            }

            if (index < value.Length)
                result.Append(value.Substring(index));

            return result.ToString();
        }
        #endregion

        /// <summary>
        /// Serialize out to an encoded format this job envelope.
        /// </summary>
        public string GetJobDescription()
        {
            StringBuilder s = new StringBuilder();

            // Only GetJobOptions in the base class yields Name. An override that skips the base
            // call would produce a description that Parse cannot type, so the check fails early
            // here instead.
            bool hadName = false;
            foreach (JobEnvelopeData option in this.GetAllJobOptions())
            {
                if (option.Key == "Name")
                    hadName = true;
                s.AppendLine(EncodeOption(option));
            }

            if (!hadName)
                throw new InvalidOperationException("The options returned by JobEnvelope.GetJobOptions for the '" + this.GetType().Name + "' class did not include a 'Name' option, this means the base method was not called.");

            return s.ToString();
        }

        /// <summary>
        /// Reconstructs a derived JobEnvelope object based on the String data
        /// provided.
        /// </summary>
        /// <param name="description">An encoded job envelope</param>
        /// <param name="outputChannel">The channel used to send progress and result messages</param>
        /// <param name="additionalOptionProcessor">Second stage job configurator</param>
        /// <returns></returns>
        public static JobEnvelope Parse(string description, WorkerProcess.IMessageChannel outputChannel, Action<IEnumerable<JobEnvelopeData>, JobEnvelope> additionalOptionProcessor)
        {
            List<JobEnvelopeData> options = ParseOptions(description);

            // Figure out the type of the job envelope we're getting an have it parse the rest of the options
            JobEnvelopeData nameOption = options.FirstOrDefault(i => i.Key == "Name");
            // Throws if no Name option exists. If Name appears more than once, the first one
            // decides the type. Every later Name line is skipped by the loop below.
            if (nameOption == null || nameOption.Key == null)
                throw new FormatException("The description does not specify what type of JobEnvelope type should be created (i.e. the Name option is not set)");

            // Built-in names are checked before registered custom types, so a custom type whose
            // Name matches a built-in name is never the one created.
            JobEnvelope result = CreateJobEnvelope(nameOption.Value);
            if (result == null)
                throw new FormatException("The description wanted to use a '" + nameOption.Value + "' JobEnvelope but no envelope types with that name have been registered");

            // serverSide has to be set here, because only parsed envelopes send progress messages.
            // It also stops Dispose from deleting output files on the worker side.
            result.serverSide = true;
            result.Status = JobStatus.Created;
            result.OutputChannel = outputChannel;

            List<JobEnvelopeData> jobHandlerOptions = new List<JobEnvelopeData>();
            foreach (JobEnvelopeData option in options)
            {
                // The prefix is cut off the key in place, so these option objects no longer carry
                // "JobHandler.". They go only to additionalOptionProcessor and never reach
                // ReadOption.
                if (option.Key.StartsWith(JobHandlerOptionPrefix))
                {
                    option.Key = option.Key.Substring(JobHandlerOptionPrefix.Length);
                    jobHandlerOptions.Add(option);
                }
                else if (option.Key != "Name")
                    result.ReadOption(option);
            }

            if (additionalOptionProcessor != null)
                additionalOptionProcessor(jobHandlerOptions, result);

            return result;
        }

        public static bool TryParse(string description, WorkerProcess.IMessageChannel outputChannel,
            Action<IEnumerable<JobEnvelopeData>, JobEnvelope> additionalOptionProcessor, out JobEnvelope jobEnvelope)
        {
            try
            {
                jobEnvelope = Parse(description, outputChannel, additionalOptionProcessor);
                return true;
            }
            catch (Exception)
            {
                jobEnvelope = null;
                return false;
            }
        }

        public static bool TryParse(string description, WorkerProcess.IMessageChannel outputChannel, out JobEnvelope jobEnvelope)
        {
            return TryParse(description, outputChannel, null, out jobEnvelope);
        }


        internal static List<JobEnvelopeData> ParseOptions(string text)
        {
            // Splitting a string in this exact way, i.e. with a single char seperator and no trimming, is guaranteed in .Net to be 
            // based on ordinal comparisons rather than culture sensitive comparisons, which can cause trouble when using this
            // code from non-US cultures.
            var lines = text.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries); // Only handle values that are not blank

            var properties = new List<JobEnvelopeData>();
            foreach (string line in lines)
            {
                // Only the first tab splits the line, so the value part may itself contain tabs. A
                // line with no tab is silently ignored.
                int equalsPosition = line.IndexOf('\t');

                if (equalsPosition >= 0)
                {
                    var result = new JobEnvelopeData(DecodeString(line.Substring(0, equalsPosition)),
                                             DecodeString(line.Substring(equalsPosition + 1)));
                    properties.Add(result);
                }
            }
            return properties;
        }

        private WorkerProcess.IMessageChannel OutputChannel { get; set; }

        private void SendMessage(string message)
        {
            this.OutputChannel.SendMessage(message);
        }

        /// <summary>
        /// Processes the specified job envelope option by calling the appropriate
        /// action.
        /// </summary>
        /// <remarks>
        /// This is the single place where we parse the (key,value) pairs and assign them
        /// to the appropriate properties on the known JobEnvelope derived classes
        /// </remarks>
        /// <param name="option">This contains the key-value pair for the 
        /// option</param>
        private void ReadOption(JobEnvelopeData option)
        {
            switch(option.Key)
            {

                case "SourcePath":
                    SourcePath = option.Value;
                    break;

                case "OutputFolder":            
                    OutputFolder = option.Value;
                    break;

                case "ID":
                    ID = Int32.Parse(option.Value);
                    break;

                case "DoProgress":
                    DoProgress = (option.Value == "true");
                    break;

                case "Duplicate":
                    Duplicate = option.Value == "true";
                    break;

                case "NoCopies":  
                    NoCopies = option.Value == "true";
                    break;

                default:
                    ProcessJobOption(option);
                    break;
            }
        }

        /// <summary>
        /// Called on the receiving side of a messaging job-processing request,
        /// this method receives the actual text of the job envelope description and
        /// converts it into the object used to process the job.
        /// </summary>
        private static JobEnvelope CreateJobEnvelope(string className)
        {
            if (className == null)
                return null;


            // We'd ideally compare type names here, but for historical reasons, we can't just compare type names
            // because old clients use the non-fully qualified names, which can be ambiguous
            switch (className)
            {
                case "ValidatePdfAJobEnvelope":
                    return new ValidatePdfAJobEnvelope();

                case "ToPdfAJobEnvelope":
                    return new ToPdfAJobEnvelope();

                case "ToPdfJobEnvelope":
                    return new ToPdfJobEnvelope();

                case "ToSearchablePdfAJobEnvelope":
                    return new ToSearchablePdfAJobEnvelope();

                case "ToSearchablePdfJobEnvelope":
                    return new ToSearchablePdfJobEnvelope();

                case "ToTextJobEnvelope":
                    return new ToTextJobEnvelope();

                case "PdfToWordJobEnvelope":
                    return new PdfToWordJobEnvelope();

                case "PdfToTextJobEnvelope":
                    return new PdfToTextJobEnvelope();

                case "PdfToExcelJobEnvelope":
                    return new PdfToExcelJobEnvelope();

                case "PdfToPowerPointJobEnvelope":
                    return new PdfToPowerPointJobEnvelope();

                case "PdfToDataJobEnvelope":
                    return new PdfToDataJobEnvelope();

                case "PdfToHtmlJobEnvelope":
                    return new PdfToHtmlJobEnvelope();

                case "PdfToImagesJobEnvelope":
                    return new PdfToImagesJobEnvelope();

                case "ToFullOcrPdfJobEnvelope":
                    return new ToFullOcrPdfJobEnvelope();

                case "PdfToJsonJobEnvelope":
                    return new PdfToJsonJobEnvelope();

                case "PdfToMarkdownJobEnvelope":
                    return new PdfToMarkdownJobEnvelope();

                default:
                    foreach (var entry in CustomJobEnvelopeTypes)
                    {
                        if (className == entry.Value)
                        {
                            // The first registered type whose Name matches wins. Dictionary order
                            // decides which one that is when two types share a name.
                            JobEnvelope jobEnvelope = Activator.CreateInstance(entry.Key) as JobEnvelope;
                            if (jobEnvelope != null)
                                return jobEnvelope;
                        }
                    }
                    break;
            }

            return null;
        }

        /// <summary>
        /// RegisterCustomJobEnvelopeType sets this static flag so the constructor skips its license
        /// check while the trial instance is built. The flag is static, so it applies to every
        /// envelope built on any thread during that time.
        /// </summary>
        private static bool instantiatingCustomEnvelope = false;
        internal void SetStatus(JobStatus jobStatus)
        {
            this.Status = jobStatus;
        }

        internal void SetMessage(string message)
        {
            this.Message = message;
        }

        internal void SetID(int id)
        {
            this.ID = id;
        }

        internal void SetStartTime(DateTime time)
        {
            timeStarted = time;
        }

        internal void SetFinishTime(DateTime time)
        {
            timeFinished = time;
        }

        /// <summary>
        /// The fixed fields come first, then the derived options. Parse does not depend on this
        /// order, because it looks up Name and handles each key on its own.
        /// </summary>
        private IEnumerable<JobEnvelopeData> GetAllJobOptions()
        {
            yield return new JobEnvelopeData("ID", ID.ToString());
            yield return new JobEnvelopeData("SourcePath", SourcePath);
            yield return new JobEnvelopeData("OutputFolder", OutputFolder);
            yield return new JobEnvelopeData("DoProgress", (DoProgress) ? "true" : "false");
            yield return new JobEnvelopeData("Duplicate", (Duplicate) ? "true" : "false");
            yield return new JobEnvelopeData("NoCopies", (NoCopies) ? "true" : "false");

            foreach (JobEnvelopeData option in GetJobOptions())
                yield return option;
        }

        private void EmitResults(IEnumerable<JobEnvelopeData> results)
        {
            JobEnvelopeData statusInfo = null;
            foreach (JobEnvelopeData option in results)
                if (option.Key == "Status")
                    statusInfo = option;
                else
                    SendMessage(ResultPrefix + "\t" + JobEnvelope.EncodeOption(option));

            // The status is treated specially and output last, because we use it as the
            // single byte signal to the client process that job processing is done.
            if (statusInfo != null)
                SendMessage(ResultPrefix + "\t" + JobEnvelope.EncodeOption(statusInfo));
        }

        internal void EmitResults()
        {
            this.EmitResults(this.GetResults());
        }

        internal void EmitFailure(string message)
        {
            this.EmitResults(new JobEnvelopeData[] {
                new JobEnvelopeData("Message", message),
                new JobEnvelopeData("Status", JobStatus.Failure.ToString())
            });
        }

        internal void ProcessResult(string key, string value, JobProcessor jobProcessor)
        {
            // The trimming cleans up the end of the string to remove a stray CRLF.
            key = DecodeString(key.TrimEnd(new char[] { '\r', '\n' }));
            // Stray CR or LF is trimmed before decoding, so a trailing newline from the channel
            // does not end up in the value.
            value = DecodeString(value.TrimEnd(new char[] { '\r', '\n' }));
            JobEnvelopeData result = new JobEnvelopeData(key, value);

            // Unknown keys are only logged. Every result is still applied in order, so repeated
            // OutputPath results append and are never deduplicated.
            if (!ProcessResult(result))
                jobProcessor.Log("JobEnvelope received unknown result type '" + key + "'");

            if (key == "Status" && Status == JobStatus.Success)
            {
                jobProcessor.Log("ProcessResult got Status - Success");
            }                    
        }

        #region IDisposable - Destructors
        /// <summary>
        /// The finalizer calls Dispose(false), and Dispose(bool) ignores that flag, so client
        /// outputs are deleted even when Dispose was never called.
        /// </summary>
        ~JobEnvelope()
        {
            try
            {
                Dispose(false);
            }
            catch { }
        }

        /// <summary>
        /// Important to have this Dispose so that temporary files are cleaned up.
        /// </summary>
        public void Dispose()
        {
            try
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
            catch (Exception ex)
            {
                Console.WriteLine("### Detected Exception in  JobEnvelope.Dispose()");
                Console.WriteLine(ex.Message);

            }
        }
        #endregion

        #region NoCopies
        /// <summary>
        /// Client code calls this to indicate it is done with a converted document,
        /// so it gets removed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            /* NOTE ****************
               This class currently has no "managed resources" directly below it so nothing is disposed directly (hence disposing false logic below)
               But since the class is IDisposable it needs the protected Dispose method for options derived classes that might have managed resources
               ****************** */
            try
            {
                // Outputs are deleted only on the client side and only when no OutputFolder was
                // given. The list is cleared in both cases, so a second Dispose does nothing.
                if (!this.serverSide)
                {
                    if (OutputFolder == null)
                    {
                        foreach (string path in OutputPaths)
                            SafeDelete(path);
                    }
                    OutputPaths.Clear();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("### Detected Exception in  JobEnvelope.Dispose(bool disposing) : ");
                Console.WriteLine(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Registers a class instance as a custom job envelope type, making it
        /// possible for the JobProcessor to handle custom job types.  A static
        /// instance of this type should be added to any JobHandler implementation
        /// which is intending to handle these jobs.
        /// </summary>
        /// <param name="customJobEnvelopeType">
        /// This value should be the .NET Type of an already instantiated class
        /// that implements this custom class type.
        /// </param>
        public static void RegisterCustomJobEnvelopeType(Type customJobEnvelopeType)
        {
            // Abstract subclasses pass this check. They then fail in CreateInstance and are
            // reported as "Couldn't instantiate".
            if (customJobEnvelopeType == null || !customJobEnvelopeType.IsClass
                    || !customJobEnvelopeType.IsSubclassOf(typeof(JobEnvelope)))
                throw new InvalidOperationException("customJobEnvelopeType must be a subclass of JobEnvelope");

            JobEnvelope envelope;
            string jobName;

            // check the class exists and can be instantiated (this makes sure that
            // accidentally registering a job envelope that does not exist will 
            // not go unnoticed)
            try
            {
                // The flag is set before CreateInstance and cleared in finally, so it is reset
                // even when the constructor throws.
                instantiatingCustomEnvelope = true;
                envelope = Activator.CreateInstance(customJobEnvelopeType) as JobEnvelope;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Couldn't instantiate custom job envelope type", ex);
            }
            finally
            {
                instantiatingCustomEnvelope = false;
            }

            if (envelope == null)
                throw new InvalidOperationException("Custom job envelope type couldn't be instantiated");

            // get the name of the envelope (used for more efficient look-ups when parsing)
            try
            {
                // The name is read once at registration and stored. A Name that changes later is
                // not seen by CreateJobEnvelope.
                jobName = envelope.Name;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Exception getting Name of custom job envelope type", ex);
            }

            // remove any existing instance of a the envelope type
            UnregisterCustomJobEnvelopeType(customJobEnvelopeType);

            // actually register the custom type (this is all that is really got here)
            CustomJobEnvelopeTypes.Add(customJobEnvelopeType, jobName);
        }

        /// <summary>
        /// Unregisters (i.e., just undoes the most recent RegisterCustomJobEnvelopeType)
        /// the class that represents the custom job to be removed from the list of
        /// known custom job types.
        /// </summary>
        /// <param name="customJobEnvelopeType">This describes the class being unregistered</param>
        public static bool UnregisterCustomJobEnvelopeType(Type customJobEnvelopeType)
        {
            return CustomJobEnvelopeTypes.Remove(customJobEnvelopeType);
        }

        /// <summary>
        /// Deletes a file after clearing its attributes.  Returns false if the
        /// file exists but could not be deleted.
        /// </summary>
        internal static bool SafeDelete(string path)
        {
            // A missing file counts as deleted and returns true. The ReadOnly attribute is cleared
            // first because File.Delete fails on read-only files.
            if (File.Exists(path))
            {
                try
                {
                    File.SetAttributes(path, FileAttributes.Normal);
                    File.Delete(path);
                    return true;
                }

                catch (UnauthorizedAccessException)
                {
                    return false; // this mainly happens when we are debugging on a developers machine
                }
                catch (IOException)
                {
                    // File is in use, it will get deleted on reboot anyway
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// With NoCopies set, the original path is used directly and is never deleted on dispose.
        /// Otherwise a temporary copy is made, and disposing the wrapper deletes it.
        /// </summary>
        protected FileWrapper MakeWorkingCopy(string path)
        {
            if (NoCopies)
                return FileWrapper.PermanentFile(path);
            else
                return FileWrapper.CreateTemporaryCopy(path);
        }

        protected FileWrapper MakeWorkingCopy(FileWrapper wrapper)
        {
            if (wrapper == null)
                return null;

            // If the wrapper is already temporary, its path is reused as a permanent wrapper, so
            // only the original wrapper deletes the file and it is not copied again.
            if (wrapper.IsTemporary)
                return FileWrapper.PermanentFile(wrapper.Path);
            else
                return MakeWorkingCopy(wrapper.Path);
        }

        /// <summary>
        /// Used internally to implement job envelopes which monitor instances
        /// of a path that might be a temporary copy.
        /// </summary>
        protected class FileWrapper : IDisposable
        {
            public bool IsTemporary { get; private set; }
            public string Path { get; private set; }

            private FileWrapper(string sourcePath, bool isTemporary)
            {
                this.Path = sourcePath;
                this.IsTemporary = isTemporary;
            }

            public static FileWrapper TemporaryFile(string sourcePath)
            {
                return new FileWrapper(sourcePath, true);
            }
            
            public static FileWrapper PermanentFile(string sourcePath)
            {
                return new FileWrapper(sourcePath, false);
            }

            /// <summary>
            /// Makes a (nonstandard) temporary copy of the source path with the
            /// same extension
            /// </summary>
            /// <param name="sourcePath">The source path to make a temporary copy of</param>
            /// <returns></returns>
            public static FileWrapper CreateTemporaryCopy(string sourcePath)
            {
                string temporaryCopy = Utilities.CreateUniqueTempFileName(System.IO.Path.GetExtension(sourcePath));
                Utilities.FileCopy(sourcePath, temporaryCopy, true);
                // The copy's attributes are reset so a read-only source does not give a copy that
                // SafeDelete cannot remove.
                File.SetAttributes(temporaryCopy, FileAttributes.Normal);

                return TemporaryFile(temporaryCopy);
            }

            public void MakePermanent()
            {
                IsTemporary = false;
                GC.KeepAlive(this);
            }

            public void MakeTemporary()
            {
                IsTemporary = true;
                GC.KeepAlive(this);
            }

            /// <summary>
            /// Deletes the file only while IsTemporary is set. MakePermanent keeps the file after
            /// Dispose.
            /// </summary>
            public void Dispose()
            {
                if (IsTemporary)
                    JobEnvelope.SafeDelete(Path);
            }
        }
    }
}
