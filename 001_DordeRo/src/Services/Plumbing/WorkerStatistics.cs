using System;

namespace DordeRo.Services.Plumbing
{
    /// <summary>
    /// Provides the means to gain feedback for the conversion progress of the current worker, also known as the converter.
    /// </summary>
    public class WorkerStatistics
    {
        /// <summary>
        /// Gets or sets the current path of the conversion in progress.
        /// </summary>
        /// <value>The current path.</value>
        public string CurrentPath { get; set; }

        /// <summary>
        /// Gets or sets the amount of jobs processed by the current worker.
        /// </summary>
        /// <value>The amount of jobs processed.</value>
        public int JobsProcessed { get; set; }
        
        /// <summary>
        /// Gets or sets the current start time of the current job being processed by the worker.
        /// </summary>
        /// <value>The current start.</value>
        public DateTime CurrentStartTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="WorkerStatistics"/> is active.
        /// </summary>
        /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
        public bool Active { get; set; }
    }
}
