using System;
using System.Diagnostics;

using System.Collections.Generic;
using System.Linq;
using DordeRo.Configuration;
using DordeRo.Platform;

namespace DordeRo.Plumbing {
  /// <summary>
  /// Logging class for DordeRo for Pdf .NET
  /// </summary>  
  public static class Logging {

    /// <summary>
    /// Inner Logger Class, controls the Logging Level and details
    /// </summary>
    public class Logger {

      /// <summary>
      /// Null while logging is off. IsLogging and WriteLine test it.
      /// </summary>
      internal string logPath;
      private long logRotationSize;

      internal Logger() {
        // Default rotation threshold of 256000 bytes.
        this.logRotationSize = 256000;
      }

      /// <summary>
      /// Gives path that logs will be dumped to. Should be set to null in order to disable logging.
      /// </summary>
      public string Path {
        get { return logPath; }
        set { 
          // An empty string is normalised to null, so logging is off on both the managed and
          // native sides.
          if(String.IsNullOrEmpty(value)) {
            logPath = null;
          } else {
            logPath = value;
          }
          // The native side is always updated, including with null when logging is disabled.
          Platform.Platform.SetLogFilename(logPath);
        }
      }

      /// <summary>
      /// Controls C++ backend logging level and behavior
      /// </summary>
      public WarningLevelType WarningLevel {
        get { return Platform.Platform.GetWarningLevel(); }
        set { Platform.Platform.SetWarningLevel(value); }
      }

      /// <summary>
      /// Returns if logging is active
      /// </summary>
      public bool IsLogging {
        get { return !String.IsNullOrEmpty(logPath); }
      }

      /// <summary>
      /// Log file size in bytes that will trigger a rotation to occur if rotation is enabled
      /// </summary>
      public long LogRotationSize {
        get { return logRotationSize; }
        set { logRotationSize = value; }
      }

      /// <summary>
      /// Dump line to output. Appends newline automatically. If output folder does not exist, folder will be created
      /// </summary>
      public void WriteLine(string content) {
        // Checked before taking the lock, so disabled logging does no rotation and no stack walk.
        if(logPath == null) return;

        // This static lock is shared by all Logger instances. Another thread cannot rotate the
        // file between this rotation and this write.
        lock(LogLock) {
          // Rotation runs first, so once the size limit is reached the new line lands in the fresh
          // file.
          Utilities.RotateLogFile(logPath, logRotationSize);
          // One frame is skipped so that WriteLine itself is left out of the caller summary.
          Platform.Platform.WriteToLog(GetStackTraceSummary(new StackTrace(true), 1) + content);
        }
      }

      private static readonly object LogLock = new object();
    }

    private static Logger _instance;

    /// <summary>
    /// Main Logger Instance used for logging purposes
    /// </summary>
    public static Logger Instance {
      get {
        if (_instance == null) {
          lock (typeof(Logger)) {
            if (_instance == null) {
              //this is done because we offer to turn off logging from a managed process,
              //we had to introduce this bool flag in the C++ Logging class in the initialization step of the lib
              Installer.Initialize(null);
              Logger l = new Logger();
              _instance = l;
              // A log file name already set on the native side is adopted, so IsLogging reports
              // it.
              String overrideLogging = Platform.Platform.GetLogFilename();
              if(!String.IsNullOrEmpty(overrideLogging)) {
                l.logPath = overrideLogging;
              }
            }
          }
        }
        return _instance;
      }
    }


    /// <summary>
    /// Gives path that logs will be dumped to. Should be set to null in order to disable logging.
    /// DEPRECATED
    /// </summary>
    public static string Path {
      get { return Instance.Path; }
      set { Instance.Path = value; }
    }

    /// <summary>
    /// Returns if logging is active
    /// DEPRECATED
    /// </summary>
    public static bool IsLogging {
      get { return Instance.IsLogging; }
    }

    /// <summary>
    /// Log file size in bytes that will trigger a rotation to occur if rotation is enabled
    /// DEPRECATED
    /// </summary>
    public static long LogRotationSize {
      get { return Instance.LogRotationSize; }
      set { Instance.LogRotationSize = value; }
    }

    /// <summary>
    /// Builds a prefix such as "[Outer:12-&gt;Inner:34]" from at most four frames after the skipped
    /// ones, outermost first.
    /// </summary>
    internal static string GetStackTraceSummary(StackTrace stackTrace = null, int methodsToSkip = 1) {
      if (stackTrace == null) {
        // A trace taken here also contains this method's own frame, so one more frame is skipped.
        stackTrace = new StackTrace(true);
        methodsToSkip++;
      }

      List<string> methodNames = new List<string>();
      for (int i = methodsToSkip; i < Math.Min(stackTrace.FrameCount, methodsToSkip + 4); i++) {
        StackFrame frame = stackTrace.GetFrame(i);
        int lineNo = frame.GetFileLineNumber();
        // Frames without line info are dropped but still count toward the four-frame window.
        if (lineNo < 1) {
          continue;
        }

        methodNames.Add(frame.GetMethod().Name + ":" + lineNo);
      }

      // With no usable frames the prefix is empty, and the line is logged bare.
      if (methodNames.Count < 1) return "";
      methodNames.Reverse();
      return "[" + String.Join("->", methodNames) + "]";
    }

    /// <summary>
    /// Dump line to output. Appends newline automatically
    /// DEPRECATED
    /// </summary>
    public static void WriteLine(string content) {
      Instance.WriteLine(content);
    }
  }
}
