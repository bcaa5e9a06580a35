/*
 * Keeps a process-wide registry of WorkerProcess objects, along with the pids whose worker temp
 * folders may need deleting. AllocateWorkerProcess adds a worker without starting it and
 * ReleaseWorkerProcess removes it. AddToGCList runs as each process starts and prunes folders of
 * pids no worker still owns. Dispose, or the finalizer, kills every worker's process, deletes all
 * recorded folders recursively and clears the singleton. Mutations lock the Instance object, the
 * same lock WorkerProcess.Free takes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using DordeRo.Plumbing;

namespace DordeRo.Services.Plumbing
{
    public sealed class WorkerProcesses : Collection<WorkerProcess>, IDisposable
    {
        /// <summary>
        /// Volatile so that the double-checked read in Instance sees a fully constructed object.
        /// </summary>
        static volatile WorkerProcesses _instance;

        public static WorkerProcesses Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (typeof(WorkerProcesses))
                    {
                        if (_instance == null)
                            _instance = new WorkerProcesses();
                    }
                }
                return _instance;
            }
        }

        internal List<int> gcList = new List<int>();

        WorkerProcesses()
        {
            // Assigning here as well as in the getter gives the same result, because the getter
            // assigns the same object.
            _instance = this;
        }

        /// <summary>
        /// This destructor should ideally not be needed but in case Dispose is not called 
        /// when process exits, the destructor is needed to ensure worker temp folders are deleted.
        /// </summary>
        ~WorkerProcesses()
        {
            // Exceptions are swallowed because an exception escaping a finalizer would end the
            // process.
            try
            {
                Dispose(false);
            }
            catch
            {

            }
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
                Console.WriteLine("### Detected Exception in  WorkerProcesses.Dispose() : ");
                Console.WriteLine(e.Message);
            }
        }

        void Dispose(bool disposing)
        {
            try
            {
                // KillProcess leaves the collection unchanged, so iterating over it here is valid.
                foreach (WorkerProcess proc in this)
                    proc.KillProcess();

                foreach (int gcPid in gcList)
                {
                    string path = Utilities.GetWorkerTempFolder(gcPid);
                    // Each folder is deleted on its own, so one folder that cannot be deleted does
                    // not stop the rest.
                    try
                    {
                        if (Directory.Exists(path))
                            Directory.Delete(path, true);
                    }
                    catch (Exception)
                    {
                    }
                }

                // Lets Instance build a fresh registry next time; this object's gcList is
                // abandoned with it.
                _instance = null;
            }
            catch (Exception e)
            {
                Console.WriteLine("### Detected Exception in  WorkerProcesses.Dispose(bool disposing) : ");
                Console.WriteLine(e.Message);
            }
        }

        internal WorkerProcess AllocateWorkerProcess(JobProcessor jobProcessor, string jobHandlerPath, string jobHandlerArguments)
        {
            lock (Instance)
            {
                var workerProcess = new WorkerProcess(jobHandlerPath, jobHandlerArguments);
                workerProcess.JobProcessor = jobProcessor;
                Add(workerProcess);
                return workerProcess;
            }
        }

        internal void ReleaseWorkerProcess(WorkerProcess process)
        {
            lock (Instance)
            {
                // Removing a worker that is not in the list does nothing.
                Remove(process);
            }
        }

        /// <summary>
        /// The non-recursive delete fails on a non-empty folder; the error is swallowed and the pid
        /// kept for a retry. A pid is dropped only once its folder is found missing. Example: list
        /// [10, 20], workers own 20, folder 10 is empty: it is deleted now, and 10 is dropped on
        /// the next call.
        /// </summary>
        internal void AddToGCList(int pid)
        {
            lock (Instance)
            {
                // Killed workers still in the collection keep their gcPid, so their folders are
                // protected too.
                HashSet<int> currentPids = new HashSet<int>();
                foreach (WorkerProcess proc in this)
                {
                    currentPids.Add(proc.gcPid);
                }

                List<int> garbagePids = new List<int>();
                foreach (int thispid in gcList)
                {
                    if (!currentPids.Contains(thispid))
                    {
                        string path = Utilities.GetWorkerTempFolder(thispid);
                        try
                        {
                            if (Directory.Exists(path))
                            {
                                Directory.Delete(path);
                            }
                            else
                            {
                                garbagePids.Add(thispid); //delete these later because we can't delete in foreach.
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                foreach (int pidtodelete in garbagePids)
                    gcList.Remove(pidtodelete);

                // Appended without a duplicate check; the caller's pid is already protected
                // through currentPids.
                gcList.Add(pid);
            }
        }
    }
}
