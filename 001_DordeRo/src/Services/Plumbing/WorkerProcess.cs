using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace DordeRo.Services.Plumbing
{
    public partial class WorkerProcess
    {
        public interface IMessageChannel
        {
            string ReceiveMessage(int milliseconds = -1);

            void SendMessage(string message);
        }

        public class QueueMessageChannel : IMessageChannel
        {
            readonly Queue<string> queue = new Queue<string>();

            public QueueMessageChannel()
            {
            }

            public void Clear()
            {
                lock(queue)
                {
                    queue.Clear();
                }
            }

            public string ReceiveMessage(int milliseconds = -1)
            {
                lock(queue)
                {
                    if (queue.Count == 0)
                        return default(string);
                    string message = queue.Dequeue();
                    return message;
                }
            }

            public bool HasMessage()
            {
                lock (queue)
                {
                    return queue.Count > 0;
                }
            }

            public void SendMessage(string message)
            {
                lock (queue)
                {
                    queue.Enqueue(message);
                }
            }
        }

        public class MessageQueue
        {
            internal const string MessagePrefix = "/\\Message/\\";
            internal const string MessageTerminator = "/\\/\\";
            static readonly char LastTerminatorChar = MessageTerminator[MessageTerminator.Length - 1];

            public event Action<string> ConsoleOutputReceived;

            public bool HasMessage
            {
                get
                {
                    readWriteLock.EnterReadLock();
                    try
                    {
                        return messages.Count > 0;
                    }
                    finally
                    {
                        readWriteLock.ExitReadLock();
                    }
                }
            }

            readonly Queue<string> messages = new Queue<string>();
            readonly ReaderWriterLockSlim readWriteLock = new ReaderWriterLockSlim();
            readonly object getMessageLock = new object();

            public string GetQueuedMessage()
            {
                return GetMessage(0);
            }
 
            public string GetMessage(int milliseconds)
            {
                lock (getMessageLock)
                {
                    readWriteLock.EnterUpgradeableReadLock();
                    try
                    {
                        if (messages.Count > 0)
                        {
                            readWriteLock.EnterWriteLock();
                            try
                            {
                                messageArrivalEvent.Reset();
                                return messages.Dequeue();
                            }
                            finally
                            {
                                readWriteLock.ExitWriteLock();
                            }
                        }
                        else
                        {
                            if (milliseconds == 0)
                                return null;
                        }
                    }
                    finally
                    {
                        readWriteLock.ExitUpgradeableReadLock();
                    }
 
                    Wait(milliseconds);
 
                    readWriteLock.EnterUpgradeableReadLock();
                    try
                    {
                        if (messages.Count == 0)
                            return null;

                        readWriteLock.EnterWriteLock();
                        try
                        {
                            messageArrivalEvent.Reset();
                            return messages.Dequeue();
                        }
                        finally
                        {
                            readWriteLock.ExitWriteLock();
                        }
                    }
                    finally
                    {
                        readWriteLock.ExitUpgradeableReadLock();
                    }
                }
            }

            readonly AutoResetEvent messageArrivalEvent = new AutoResetEvent(false);

            void Wait(int milliseconds)
            {
                if (stopWaiting ||  milliseconds == 0)
                {
                    return;
                }

                messageArrivalEvent.WaitOne(milliseconds);

                if (stopWaiting)
                {
                    messageArrivalEvent.Set();
                }
            }

            bool stopWaiting;
            public void StopWaiting()
            {
                stopWaiting = true;
                messageArrivalEvent.Set();
            }

            readonly object messageBufferLock = new object();
            readonly StringBuilder messageBuffer = new StringBuilder(4096);
            bool recordingMessage;
            public void AddData(string data)
            {
                lock (messageBufferLock)
                {
                    messageBuffer.Append(data);
                    CheckForCompleteMessages();
                }
            }

            public void AddChar(char c)
            {
                lock (messageBufferLock)
                {
                    messageBuffer.Append(c);
                    if (recordingMessage)
                    {
                        // only check for end if last char added is last terminator char, and if the length has enough chars
                        if(c == LastTerminatorChar && messageBuffer.Length >= MessageTerminator.Length)
                            CheckForCompleteMessages(messageBuffer.Length - MessageTerminator.Length);
                    }
                    else
                        FindStartOfMessage(true);
                }
            }

            void CheckForCompleteMessages(int startIndex = 0)
            {
                if(!FindStartOfMessage())
                    return;

                string message = GetNextMessage(startIndex);
                bool found = message != null;

                while(message != null)
                {
                    readWriteLock.EnterWriteLock();
                    try
                    {
                        messages.Enqueue(message);
                    }
                    finally
                    {
                        readWriteLock.ExitWriteLock();
                    }
                    message = FindStartOfMessage() ? GetNextMessage() : null;
                }
 
                if (found)
                {
                    readWriteLock.EnterReadLock();
                    try
                    {
                        if (messages.Count > 0)
                        {
                            messageArrivalEvent.Set();
                        }
                    }
                    finally
                    {
                        readWriteLock.ExitReadLock();
                    }
                }
            }

            static readonly string[] ConsoleNewLines = new string[] {"\r\n", "\n"};
            readonly StringBuilder consoleOutputBuffer = new StringBuilder();
            void AddConsoleOutput(string data)
            {
                if (ConsoleOutputReceived == null)
                    return;

                string[] lines = data.Split(ConsoleNewLines, StringSplitOptions.None);

                if (lines.Length == 1)
                {
                    consoleOutputBuffer.Append(data);
                    return;
                }
                
                consoleOutputBuffer.Append(lines[0]);
                ConsoleOutputReceived(consoleOutputBuffer.ToString());
                consoleOutputBuffer.Clear();

                for (int i = 1; i < lines.Length - 1; i++)
                    ConsoleOutputReceived(lines[i]);

                consoleOutputBuffer.Append(lines[lines.Length - 1]);
            }

            bool FindStartOfMessage(bool addingChar = false)
            {
                if (recordingMessage)
                    return true;
                
                int length = messageBuffer.Length;
                int prefixLength = MessagePrefix.Length;
                int startIndex = 0;
                if (addingChar && length > prefixLength)
                    startIndex = length - prefixLength;

                for (int i = startIndex; i < length; i++)
                {
                    int j = 0;
                    int remaining = length - i;
                    while (messageBuffer[i + j] == MessagePrefix[j])
                    {
                        j++;
                        if (j >= prefixLength)
                        {
                            // string found
                            if (i > 0 && ConsoleOutputReceived != null)
                                AddConsoleOutput(messageBuffer.ToString(0, i));
                            messageBuffer.Remove(0, i + prefixLength);
                            recordingMessage = true;
                            return true;
                        }
                        if (j >= remaining)
                        {
                            // remove first part so we can maintain all the available characters
                            if (i > 0)
                            {
                                if (ConsoleOutputReceived != null)
                                    AddConsoleOutput(messageBuffer.ToString(0, i));
                                messageBuffer.Remove(0, i);
                            }
                            return false;
                        }
                    }
                }

                if (length > 0)
                {
                    if (ConsoleOutputReceived != null)
                        AddConsoleOutput(messageBuffer.ToString());
                    messageBuffer.Clear();
                }
                return false;
            }

            string GetNextMessage(int startIndex = 0)
            {
                if (startIndex < 0 || !recordingMessage)
                    return null;
                
                string terminator = MessageTerminator;
                int terminatorLength = terminator.Length;
                int maxSearch = messageBuffer.Length - terminatorLength;

                char firstChar = terminator[0];
                for(int i = startIndex; i <= maxSearch; i++)
                {
                    if(messageBuffer[i] != firstChar)
                        continue;

                    int j = 1;
                    for (; j < terminatorLength && messageBuffer[i + j] == terminator[j]; j++) {}
                    if (j < terminatorLength)
                        continue;

                    recordingMessage = false;

                    // Get the message, remove it and the terminator from buffer
                    string message = messageBuffer.ToString(0, i);
                    messageBuffer.Remove(0, i + terminatorLength);
                    return message;
                }

                return null;
            }

            public static string EncodeMessage(string message)
            {
                return MessagePrefix + message + MessageTerminator;
            }

            public MessageQueue()
            {
            }
        }

        public class ServerMessageChannel : IMessageChannel, IDisposable
        {
            Process process;
            readonly System.IO.StreamReader workerOutput;
            readonly bool shouldCloseProcess;

            public bool HasExited { get; private set; }

            public readonly MessageQueue Messages = new MessageQueue();
            readonly object processLock = new object();

            public ServerMessageChannel(Process process, bool shouldCloseProcess = false)
            {
                this.process      = process;
                this.shouldCloseProcess = shouldCloseProcess;
                workerOutput      = process.StandardOutput;
                process.Exited   += OnWorkerExited;
                process.EnableRaisingEvents = true;
                HasExited         = process.HasExited;

                outputThread = new Thread(ReadWorkerOutput) { Name = "ServerMessageChannel ReadWorkerOutput", IsBackground = true};
                outputThread.Start();
            }

            public string ReceiveMessage(int milliseconds = -1)
            {
                return Messages.GetMessage(milliseconds);
            }

            public bool HasMessage()
            {
                return Messages.HasMessage;
            }

            Thread outputThread;
            void ReadWorkerOutput()
            {
                while (true)
                {
                    int read = workerOutput.Read();
                    if (read < 0)
                        break;
                    Messages.AddChar((char)read);
                }
                outputThread = null;
            }

            void OnWorkerExited(object sender, EventArgs e)
            {
                lock (processLock) 
                {
                    HasExited = true;
                    if (process != null)
                    {
                        if (shouldCloseProcess)
                            process.Dispose();
                    }
                    process = null;
                }

                Messages.StopWaiting();
            }
            
            public Action<string> Logger;
            void Log(string message)
            {
                if (Logger != null)
                    Logger(message);
            }

            public void SendMessage(string message)
            {
                if (HasExited)
                {
                    Log("Couldn't send message because the process has already exited");
                    return;
                }
                try
                {
                    lock (processLock)
                    {
                        if (process == null)
                        {
                            Log("Couldn't send message because the process has already exited");
                            return;
                        }
                        process.StandardInput.WriteLine(MessageQueue.EncodeMessage(message));
                    }
                }
                catch (Exception e)
                {
                    Log("Couldn't send message due to " + e.GetType().Name + ": " + message);
                }
            }

            public void Dispose()
            {
                if (outputThread != null)
                {
                    outputThread.Abort();
                    outputThread = null;
                }
                lock (processLock)
                {
                    if (shouldCloseProcess)
                    {
                        if (process != null)
                        {
                            process.Dispose();
                        }
                    }
                    process = null;
                }
            }
        }
#if !SILVERLIGHT
        public class ClientMessageChannel : IMessageChannel
        {
            public bool Stop { get; set; }

            public readonly MessageQueue Messages = new MessageQueue();
            
            public ClientMessageChannel()
            {
                // Listen for messages from the server.
                ThreadPool.QueueUserWorkItem(state => ReadConsoleInput());
            }

            void ReadConsoleInput()
            {
                while (!Stop)
                {
                    int read = Console.In.Read();
                    if (read < 0) // if there's nothing read, end the loop
                        break;
                    Messages.AddChar((char)read);
                }
                Messages.StopWaiting();
            }

            public string ReceiveMessage(int milliseconds = -1)
            {
                return Messages.GetMessage(milliseconds);
            }

            public bool HasMessage()
            {
                return Messages.HasMessage;
            }

            public void SendMessage(string message)
            {
                Console.Out.WriteLine(MessageQueue.EncodeMessage(message));
            }
        }
 #endif
    }
}
