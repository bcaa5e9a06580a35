/*
 * Declares the callback that WaitForConnection runs once the handler reports ready.
 */
using System;

namespace DordeRo.Services.Plumbing
{
    public partial class WorkerProcess
    {
        internal Action<WorkerProcess, IMessageChannel> OnConnection;
    }
}
