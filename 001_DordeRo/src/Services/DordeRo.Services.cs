namespace DordeRo.Services
{
  using System.Windows.Forms;

  /// <summary>
  /// Enumerates the Task Scheduler's priority over this JobHandler
  /// </summary>
  public enum JobHandlerPriorityClass
  {
    /// <summary>
    /// Values are taken from ProcessPriorityClass, so a cast gives the matching process priority
    /// directly.
    /// </summary>
    Low = System.Diagnostics.ProcessPriorityClass.BelowNormal,
    Normal = System.Diagnostics.ProcessPriorityClass.Normal,
    High = System.Diagnostics.ProcessPriorityClass.High
  }
}
