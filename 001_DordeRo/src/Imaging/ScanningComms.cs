/*
 * Launches a separate scanning service program and talks to it over a loopback TCP socket, using
 * text messages framed by "Start Message" and "Stop Message" lines. StartCommunication binds a
 * listener on a port chosen by the OS and starts the service with that port on its command line.
 * It then waits for the service to connect back, and every later send and receive uses the
 * accepted socket, so it must succeed first. Request methods build line-based commands, send them
 * synchronously and arm one asynchronous receive. Replies are split into messages for
 * ParseMessage, which either raises ScanMessageNotification for image and end-of-scan messages or
 * sets a flag that GetScannersMessage and SendGetCapsMessage poll.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using DordeRo.Configuration;
using System.Collections.Generic;
using DordeRo.Plumbing;



namespace DordeRo.Imaging
{
  /// <summary>
  /// Holds one service process and one accepted connection per instance; disposing kills the
  /// process.
  /// </summary>
  internal class ScanningComms:IDisposable  
  {
    #region Fields
    /// <summary>
    /// Service process started by StartService and killed in Dispose.
    /// </summary>
    private System.Diagnostics.Process process;
    /// <summary>
    /// Chooses which of the two service executables StartService launches.
    /// </summary>
    private bool servicing64;
    StateObject state;
    /// <summary>
    /// The accepted connection, null until AcceptCallback runs; a send before that throws inside
    /// SendMessage, which then returns false.
    /// </summary>
    Socket handler;
    /// <summary>
    /// Static, so it is shared by all instances; guards writes to haveReturnMessage.
    /// </summary>
    static readonly object locker = new object();

    public event EventHandler<ScanEventArgs> ScanMessageNotification;

    /// <summary>
    /// Last message passed to ParseMessage with its frame lines removed; polling callers read it
    /// once haveReturnMessage is set.
    /// </summary>
    volatile string InboundMessage = string.Empty;
    volatile string OutboundMessage = string.Empty;

    /// <summary>
    /// Set by AcceptCallback; sendDone below is set by SendCallback.
    /// </summary>
    ManualResetEvent connectDone = new ManualResetEvent(false);
    ManualResetEvent sendDone = new ManualResetEvent(false);

    /// <summary>
    /// Stays -1 until StartCommunication binds the listener.
    /// </summary>
    private int listenPort = -1;
    /// <summary>
    /// Non-empty once a reply that is neither an image nor an end-of-scan message arrives; pollers
    /// clear it under locker after reading InboundMessage.
    /// </summary>
    volatile string haveReturnMessage = string.Empty;  
    /// <summary>
    /// Set when a read returns zero bytes or throws, so polling loops stop before their timeout.
    /// </summary>
    volatile bool receiveFailed = false;
    volatile bool sendFailed = false;

    #endregion

    #region Construction/Destruction
    /// <summary>
    /// No socket or process is created here; is64 only selects the executable used later.
    /// </summary>
    public ScanningComms(bool is64 = false)
    {
        servicing64 = is64;
        state = null;
    }
    #endregion

    #region Comms with Scanning Service
    public bool StartCommunication()
    {
      // Binding to port 0 lets the OS pick a free port, which is read back and handed to the
      // service.
      Socket listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

      bool retval = true;

      try
      {
        IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 0);
        listener.Bind(endPoint);
        listenPort = ((IPEndPoint)(listener.LocalEndPoint)).Port;

        // A backlog of one is enough, since only the service is expected to connect.
        listener.Listen(1);

        try
        {
          // Must come after Bind, because StartService puts listenPort on the command line; a
          // connection made before BeginAccept waits in the backlog.
          StartService();
        }
        catch (ApplicationException)
        {
          return false;
        }

        // Reset before accepting so that only this accept can end the wait below.
        connectDone.Reset();
        listener.BeginAccept(this.AcceptCallback, listener);

       }
        catch (Exception)
      {
        retval = false;
      }

      if (retval && !connectDone.WaitOne(5000)) // wait 5 seconds for connection
      {
        return false;
      }

      return retval;
    }

    /// <summary>
    /// Stores the accepted socket for all later traffic, then wakes StartCommunication.
    /// </summary>
    private void AcceptCallback(IAsyncResult ar)
    {
      Socket listener = (Socket)ar.AsyncState;
      handler = listener.EndAccept(ar);

      state = new StateObject();
      state.workSocket = handler;                          
      
      
      connectDone.Set();

    }

    /// <summary>
    /// Frames the text, sends it as UTF-8 and blocks until SendCallback runs. For example, "Get
    /// Scanners\r\n" goes out as "Start Message\r\nGet Scanners\r\n\r\nStop Message\r\n". It
    /// returns false if the send throws or SendCallback reports a failure.
    /// </summary>
    public bool SendMessage(string message)
    {
      // Reset first so the wait below ends only on this send's callback.
      sendDone.Reset();

      try
      {

        StringBuilder sb = new StringBuilder();
        sb.AppendLine("Start Message");
        sb.AppendLine(message);
        sb.AppendLine("Stop Message");

        byte[] byteData = Encoding.UTF8.GetBytes(sb.ToString());

        // Begin sending the data to the remote device.
        handler.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(SendCallback), handler);
        sendDone.WaitOne();
        return !sendFailed;
      }
      catch (Exception)
      {
        return false;
      }
    }

    private void SendCallback(IAsyncResult ar)
    {
      Socket handler = (Socket)ar.AsyncState;

      // Complete sending the data to the remote device. A failure is kept for SendMessage, and
      // sendDone is set either way so it stops waiting.
      try
      {
        handler.EndSend(ar);
        sendFailed = false;
      }
      catch (Exception)
      {
        sendFailed = true;
      }
      sendDone.Set();
    }

    /// <summary>
    /// Arms one read chain, which runs until a complete batch of messages arrives and then stops
    /// unless ParseMessage re-arms it. Returns true only if BeginReceive was issued, and clears
    /// receiveFailed first.
    /// </summary>
    public bool StartReceive()
    {
      bool retval = false;

        try
      {

          receiveFailed = false;
          // A new local StateObject, not the state field, carries the buffer and the accumulated
          // text, so nothing is left over from an earlier batch.
          StateObject state = new StateObject();
          state.workSocket = handler;

          handler.BeginReceive(state.buffer, 0, 1024, 0,
                new AsyncCallback(ReceiveCallback), state);

          retval = true;
        }
      catch (Exception)
      {
      }

      return retval;
    }

    /// <summary>
    /// Appends each chunk to the text so far. Once the text ends with the stop line, it cuts out
    /// every complete message and passes each to ParseMessage; otherwise it chains another read.
    /// </summary>
    private void ReceiveCallback(IAsyncResult ar)
    {
      try
      {
        StateObject state = (StateObject)ar.AsyncState;
        Socket handler = state.workSocket;

        // Read data from the client socket. 
          int bytesRead = handler.EndReceive(ar);
          
        // Zero bytes means the service closed the connection.
        if (bytesRead > 0)
        {
            // There might be more data, so store the data received so far.
            state.sb.Append(Encoding.UTF8.GetString(state.buffer, 0, bytesRead));

            string content = state.sb.ToString();
            // Checked against the whole accumulated text, so a chunk ending part-way through a
            // second message still chains another read.
            if (content.EndsWith("Stop Message\r\n"))
            {
                //split messages should only be one unless there is a queue
                List<string> messages = new List<string>();

                // The 14 is the length of "Stop Message\r\n". For the text "Start
                // Message\r\nA\r\nStop Message\r\nStart Message\r\nB\r\nStop Message\r\n", two
                // passes yield "A\r\n" and then "B\r\n", leaving the builder empty.
                int indexEndMessage = state.sb.ToString().IndexOf("Stop Message");
                while (indexEndMessage != -1)
                {
                    content = state.sb.ToString().Substring(0, indexEndMessage + 14);

                    //remove the first part of the message
                    state.sb = state.sb.Remove(0, indexEndMessage + 14);

                    // Dropping both frame lines leaves only the message body.
                    content = content.Replace("Start Message\r\n", string.Empty);
                    content = content.Replace("Stop Message\r\n", string.Empty);

                    messages.Add(content);

                    indexEndMessage = state.sb.ToString().IndexOf("Stop Message");
                }


                // bLast is true only for the final message, so at most one message can re-arm the
                // receive.
                for (int cnt = messages.Count, index = 0; index < cnt; index++)
                {
                    ParseMessage(messages[index], index == cnt-1);
                }

            }
            else
            {
                // Not all data received. Get more.
                handler.BeginReceive(state.buffer, 0, 1024, 0,
                new AsyncCallback(ReceiveCallback), state);

            }
        }
        else
        {
            receiveFailed = true;
        }
    }
      catch (Exception)
      {
        receiveFailed = true;
      }
    }

    #endregion

    #region Event Handling
    /// <summary>
    /// Copies the delegate to a local before invoking it. Returns e.Cancel as the handlers left it,
    /// or false when there are no subscribers.
    /// </summary>
    protected virtual bool OnRaiseScanMessageNotification(ScanEventArgs e)
    {
      EventHandler<ScanEventArgs> handler = ScanMessageNotification ;
      if (handler != null)
      {
        // Invokes the subscribed method.
        handler(this, e);
        return e.Cancel;
      }

      return false;
    }

    #endregion 
    #region Acquire

    /// <summary>
    /// Sends an Acquire block ending in "Stop Acquire" and throws ApplicationException if the send
    /// fails. It then arms a receive, and the results arrive as ScanMessageNotification events
    /// through ParseMessage.
    /// </summary>
    public void SendAcquireMessagex64(Scanner scanner)
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("Acquire");
      sb.AppendLine("Id=" + scanner.id.ToString());
      sb.AppendLine("ScannerProtocol=" + scanner.Protocol);
      sb.AppendLine("PageSource=" + scanner.SelectedPaperSource.ToString());
      sb.AppendLine("PaperSize=" + scanner.SelectedPaperSize.ToString());
      sb.AppendLine("FeederFlip=" + scanner.SelectedFeederFlip.ToString());
      sb.AppendLine("ImageType=" + scanner.SelectedImageType.ToString());
      sb.AppendLine("DPI=" + scanner.SelectedDPI.ToString());
      sb.AppendLine("Stop Acquire");
      if (!SendMessage(sb.ToString()))
        throw new ApplicationException("SendAcquireMessagex64 failed!");

      // these should be ready to go
      StartReceive();
    }

    /// <summary>
    /// Builds the same message as SendAcquireMessagex64; only the exception text differs.
    /// </summary>
    public void SendAcquireMessagex86(Scanner scanner)
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("Acquire");
        sb.AppendLine("Id=" + scanner.id.ToString());
        sb.AppendLine("ScannerProtocol=" + scanner.Protocol);
        sb.AppendLine("PageSource=" + scanner.SelectedPaperSource.ToString());
        sb.AppendLine("PaperSize=" + scanner.SelectedPaperSize.ToString());
        sb.AppendLine("FeederFlip=" + scanner.SelectedFeederFlip.ToString());
        sb.AppendLine("ImageType=" + scanner.SelectedImageType.ToString());
        sb.AppendLine("DPI=" + scanner.SelectedDPI.ToString());
        sb.AppendLine("Stop Acquire");
        if (!SendMessage(sb.ToString()))
          throw new ApplicationException("SendAcquireMessagex86 failed!");

        // these should be ready to go
        StartReceive();
    }

    /// <summary>
    /// No receive is armed, and the send result is not checked.
    /// </summary>
    public void SendLoggingMessage(bool bEnable)
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("Set Logging");
        sb.AppendLine("Enabled=" + bEnable.ToString());
        SendMessage(sb.ToString());        
    }

    #endregion

    #region Get Capabilities

    /// <summary>
    /// Sends the request, arms a receive and polls for the reply. scanner.caps stays unchanged if
    /// the send or receive cannot start, the read fails or no reply comes within about 30 seconds.
    /// </summary>
    internal void SendGetCapsMessage(Scanner scanner)
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("Get Capabilities");
      sb.AppendLine("ScannerId=" + scanner.id);
      sb.AppendLine("ScannerProtocol=" + scanner.Protocol.ToString());
      if (!SendMessage(sb.ToString()) || !StartReceive())
      {
        return;
      }

      int waited = 0;
      // Up to 300 sleeps of 100 ms, which is about 30 seconds; the loop ends early on a reply or a
      // failed read.
      while (string.IsNullOrEmpty(haveReturnMessage) && !receiveFailed && waited++ < 300) // wait 30 seconds for the reply
      {
        Thread.Sleep(100);
      }

      if (string.IsNullOrEmpty(haveReturnMessage))
      {
        return;
      }

      // Clearing the flag makes the next request wait for its own reply.
      lock (locker)
      {
        haveReturnMessage = string.Empty;
      }

      // Splits on both CR and LF characters and drops empty entries; the second remaining line is
      // taken as the capability string.
      string[] lines = InboundMessage.ToString().Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
      string capsstring = lines[1];

      scanner.caps = ParseScannerCapabilities(capsstring);
    }

    /// <summary>
    /// Returns null when the text contains "Error=", otherwise whatever
    /// ScannerCapabilities.TryParse returns.
    /// </summary>
    internal ScannerCapabilities ParseScannerCapabilities(string capsstring)
    {
      ScannerCapabilities sc = null;

      if (!capsstring.Contains("Error="))
      {
        sc = ScannerCapabilities.TryParse(capsstring);
      }

      return sc;
    }
    #endregion

    #region Get Scanners
    /// <summary>
    /// Uses the same send, receive and poll pattern as SendGetCapsMessage, and returns null if
    /// sending fails or no reply arrives in time.
    /// </summary>
    internal List<Scanner> GetScannersMessage(Scanners scanners)
    {
      StringBuilder sb = new StringBuilder();
      sb.AppendLine("Get Scanners");
      if (!SendMessage(sb.ToString()) || !StartReceive())
      {
        return null;
      }

      int waited = 0;
      while (string.IsNullOrEmpty(haveReturnMessage) && !receiveFailed && waited++ < 300) // wait 30 seconds for the reply
      {
        Thread.Sleep(100);
      }

      if (string.IsNullOrEmpty(haveReturnMessage))
      {
        return null;
      }

      lock (locker)
      {
        haveReturnMessage = string.Empty;
      }


      return ParseScannersString(InboundMessage.ToString(), scanners);
    }

    /// <summary>
    /// Splits the blob into one block per "End Scanner" line. Within a block, a "Scanner" line must
    /// be followed by six key=value lines in a fixed order: name, id, manufacturer, version,
    /// protocol and the 64-bit flag. Each value is the text after the first '=', so "Id=7" gives
    /// "7".
    /// </summary>
    internal List<Scanner> ParseScannersString(string blob, Scanners scanners)
    {
      List<Scanner> retval = new List<Scanner>();
      // Trims trailing CR and LF characters from the end of the blob before splitting.
      blob = blob.TrimEnd(Environment.NewLine.ToCharArray());
      string[] scanblob = blob.Split(new string[]{"End Scanner" + Environment.NewLine},StringSplitOptions.RemoveEmptyEntries);

      foreach (string scanstr in scanblob)
      {
        Scanner scanner = new Scanner(scanners);

        using (StreamReader sr = new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(scanstr))))
        {
          string line;

          while ((line = sr.ReadLine()) != null)
          {
            if (line.CompareTo("Scanner") == 0)
            {
              string nameline = sr.ReadLine();
              scanner.name = nameline.Split(new char[]{'='})[1];

              string idline = sr.ReadLine();
              scanner.id = idline.Split(new char[] { '=' })[1];

              string manufacturerline = sr.ReadLine();
              scanner.manufacturer = manufacturerline.Split(new char[] { '=' })[1];

              string versionline = sr.ReadLine();
              scanner.version = versionline.Split(new char[] { '=' })[1];


              // Any protocol value other than the Twain enum name is treated as WIA.
              if (sr.ReadLine().Split(new char[] { '=' })[1] == ScannerProtocol.Twain.ToString())
              {
                scanner.protocol = ScannerProtocol.Twain;
              }
              else
              {
                scanner.protocol = ScannerProtocol.WIA;
              }

              string is64line = sr.ReadLine();
              scanner.is64 = Convert.ToBoolean(is64line.Split(new char[] { '=' })[1]);
            }
          }
        }

        // Each block is added, even one with no "Scanner" line, whose fields then keep their
        // defaults.
        retval.Add(scanner);
      }

      return retval;
    }
    #endregion
    #region Close Scanning Service Connection Messages
    public void Close()
    {

    }
    #endregion

    #region IDisposable Members

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Kills and disposes the service process if one was started; any exception is ignored.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      try
      {
        if (process != null)
        {
          process.Kill();
          process.Dispose();
        }
      }
      catch (Exception)
      {
      }
    }

    #endregion
    
    #region Utilities
    /// <summary>
    /// Casts each character to a byte, keeping its low 8 bits, then decodes the bytes with the
    /// encoding for code page 65000.
    /// </summary>
    public static string ConvertUTF7toUCS2(string original)
    {

      byte[] originalBytes = new byte[original.Length];

      for (int i = 0; i < original.Length; i++)
      {
        originalBytes[i] = (byte)original[i];
      }

      return Encoding.GetEncoding(65000).GetString(originalBytes);
    }

    #endregion


    /// <summary>
    /// Image messages raise an Image event carrying the decoded path, and end-of-scan messages
    /// raise a Completed event. Any other message marks a reply as ready for the polling request
    /// methods.
    /// </summary>
    private void ParseMessage(string message, bool bLast)
    {
      InboundMessage = message;

      // scan is complete, pass the image path on
      if (InboundMessage.Contains("Scan Have Image"))
      {
        // The second non-empty line holds the encoded image path.
        string val = InboundMessage.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)[1];

        // convert from UTF7 to UCS2
        string path = ScanningComms.ConvertUTF7toUCS2(val);

        OnRaiseScanMessageNotification(new ScanEventArgs(ScanAction.Image, path, Imaging.ScanEventResult.Successful));

        // Only the last message of a batch re-arms, so a single read stays pending while images
        // keep coming.
        if (bLast)
        {
          StartReceive();
        }
      }

      // if scan has ended
      else if (InboundMessage.Contains("Scanning Ended"))
      {
        string[] tokens = InboundMessage.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        // The text after '=' on the second line must be a ScanEventResult name; otherwise
        // Enum.Parse throws, ReceiveCallback catches it and receiveFailed is set.
        string resultstr = tokens[1].Split(new char[] { '=' })[1];
        ScanEventArgs args = new ScanEventArgs(ScanAction.Completed, string.Empty, (ScanEventResult)Enum.Parse(typeof(ScanEventResult), resultstr));

        OnRaiseScanMessageNotification(args);
      }
      else
      {
        lock (locker)
        {
          haveReturnMessage = "True";
        }
      }
    }

    /// <summary>
    /// Builds a per-process data folder under the roaming application data folder, with spaces
    /// removed from the process name and a trailing separator. It reads EnableTwain from the
    /// current user's registry, defaulting to true, and launches the selected executable.
    /// </summary>
    private void StartService()
    {
      string processname = Path.GetFileNameWithoutExtension(Process.GetCurrentProcess().ProcessName);
      string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
      path = Path.Combine(path, "BelsaTra");
      path = Path.Combine(path, processname.Replace(" ", ""));
      path += Path.DirectorySeparatorChar;

      // get executable path
      string filename = Installer.NativePlatformDirectory;

      if (servicing64)
      {
        filename = Path.Combine(filename, "DrameNiaServiceX64.exe");
      }
      else
      {
        filename = Path.Combine(filename, "DrameNiaServiceX86.exe");
      }

      // get twain setting
      bool twainEnabled = true;
      RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\BelsaTra\Scanners");

      if (key != null)
      {
        object tw = key.GetValue("EnableTwain");
        if (tw != null)
        {
          twainEnabled = Convert.ToBoolean(tw);
        }

        key.Close();
      }

      Process process2 = System.Diagnostics.Process.GetCurrentProcess();

      try
      {
        // The arguments are space-separated in this order: listen port, this process's id, the
        // data folder, the logging flag and the TWAIN flag.
        string startupPath = listenPort.ToString() + " " + process2.Id.ToString() + " " + path + " " + Logging.Instance.IsLogging.ToString() + " " + twainEnabled.ToString();
        process = Process.Start(filename, startupPath);
      }
      catch (Exception ex)
      {
        // Wrapping the failure in ApplicationException lets StartCommunication return false
        // instead of failing.
        if (process != null)
        {
          process.Dispose();
          process = null;
        }
        throw new ApplicationException("Failed to start Scan Service", ex);
      }
    }
  }
}
