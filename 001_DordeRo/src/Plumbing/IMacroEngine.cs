namespace DordeRo.Plumbing
{
  using System.Collections.Generic;
  using System.Windows.Forms;

  /// <summary>
  /// An interface used for identifying Macro engines
  /// </summary>
  public interface IMacroEngine
  {
    /// <summary>
    /// Hooks the engine onto a desktop window; call it before running any path command.
    /// </summary>
    void Attach(Form form);
    /// <summary>
    /// Places the engine looks for macros; being settable, it can be replaced as a whole.
    /// </summary>
    List<string> FetchMacroPaths { get; set; }

    /// <summary>
    /// Run a macro on selected paths
    /// </summary>
    /// <param name="selectedPath">A path selected by the user</param>
    void PathCommand(string selectedPath);

    /// <summary>
    /// Run a macro on selected paths
    /// </summary>
    /// <param name="selectedPaths">A list of paths selected by the user</param>
    void PathsCommand(string[] selectedPaths);
  }
}
