/*
 * Starts the process and passes control straight to JobProcessor.WorkerMain, without using the
 * command-line arguments.
 */
using DordeRo.Services;

namespace DordeRo.JobHandler
{
    class Program
    {
        static void Main(string[] args)
        {
            JobProcessor.WorkerMain();
        }
    }
}
