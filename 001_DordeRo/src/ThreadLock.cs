/*
 * Holds a lock for the whole process by entering the monitor of `Logging.Instance` on construction
 * and leaving it in `Dispose`, so code in a `using` block runs one thread at a time.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DordeRo.Interop;
using DordeRo.Plumbing;

namespace DordeRo
{
    public class ThreadLock : IDisposable
    {
        private bool lockWasTaken;

        // global static process lock (entire process!)
        private static int lockCount;

        public ThreadLock()
        {
            try
            {
                // The ref flag is set only if the monitor was actually entered. If entry fails,
                // the exception is logged and `Dispose` does nothing.
                System.Threading.Monitor.Enter(Logging.Instance, ref lockWasTaken);
                lockCount++;
            }
            catch (Exception e)
            {
                Logging.Instance.WriteLine("ThreadLock:" + e.Message);
            }
        }

        public void Dispose()
        {
            if (lockWasTaken == true)
            {
                try
                {
                    System.Threading.Monitor.Exit(Logging.Instance);
                    lockCount--;
                }
                catch (Exception e)
                {
                    Logging.Instance.WriteLine("ThreadLock:" + e.Message);
                }
            }
        }
    }
}
