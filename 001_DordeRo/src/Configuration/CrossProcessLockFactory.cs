/*
 * Hands out cross-process locks as disposable ProcessLock objects, waiting two minutes unless the
 * caller gives another timeout.
 */
using System;

namespace DordeRo.Configuration
{
	internal class CrossProcessLockFactory
	{
		static int DefaultTimoutInMinutes = 2;

		internal static IDisposable CreateCrossProcessLock()
		{
			return CrossProcessLockFactory.CreateCrossProcessLock(TimeSpan.FromMinutes(DefaultTimoutInMinutes));
		}

		internal static IDisposable CreateCrossProcessLock(TimeSpan timespan)
		{
			return new ProcessLock(timespan);
		}
	}
}
