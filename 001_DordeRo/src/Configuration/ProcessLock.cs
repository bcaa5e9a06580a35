/*
 * Holds a named mutex, shared with other processes, from construction until Dispose, so only one
 * holder at a time goes ahead.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace DordeRo.Configuration
{
	internal class ProcessLock : IDisposable
	{

		#region Internals

		private const string MutexName = "8843B55F-5F0B-4BC6-A9E6-4EE23AF0940E-[UnpackMutex]";
		Mutex _globalMutex;
		Boolean _owned = false;

		#endregion

		public ProcessLock(TimeSpan timeToWait)
		{
			try
			{
				_globalMutex = new Mutex(true, MutexName, out _owned);
				if (!_owned)
				{
					try
					{
						// A timeout leaves _owned false without throwing, so Dispose then releases
						// nothing.
						_owned = _globalMutex.WaitOne(timeToWait);
					}
					catch (AbandonedMutexException)
					{
						// An abandoned mutex still passes ownership to this thread.
						_owned = true;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.TraceError(ex.Message);
				throw new InvalidOperationException("Failed to acquire unpack Mutex, error: " + ex.Message);
			}
		}

		public void Dispose()
		{
			if (_owned)
			{
				_globalMutex.ReleaseMutex();
			}
			_globalMutex = null;
		}

	}  // End of class ProcessLock

}  // End of namespace
