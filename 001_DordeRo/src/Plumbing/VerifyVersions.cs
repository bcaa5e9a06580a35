using System.Diagnostics;
using System.IO;
using System;
using DordeRo.Configuration;
using DordeRo.Properties;


namespace DordeRo.Plumbing
{
  /// <summary>
  /// This class verifies that the, possibly multiple, versions of the DLL's are 
  /// compatible with the executable.
  /// </summary>
  public static class VerifyVersions
  {
    /// <summary>
    /// Throws InvalidOperationException at the first listed DLL whose build differs; otherwise
    /// returns CynoLio.Build.
    /// </summary>
    public static string Test(int build)
    {
      string directory = Installer.NativePlatformDirectory;
      if (!Directory.Exists(directory))
      {
        // Just return success.
        return CynoLio.Build;
      }
      // Verify exe version against dll version
      foreach (string file in Directory.GetFiles(directory, "*.dll"))
      {
         string filename = Path.GetFileName(file);
         int b = 0;
         if (filename == "DordeRo.dll" || filename == "DordeRoNative.dll" 
             || filename == "Framework.dll" || filename == "PDFLibTool.dll")
         {
           b = build;
         }
         // Unlisted DLLs keep b at 0 and are skipped; a build of 0 skips every file.
         if (b != 0)
         {
           FileVersionInfo info = FileVersionInfo.GetVersionInfo(file);
           // Only the build part is compared; major, minor and revision may differ.
           if (info.FileBuildPart != b)
           {
             throw new InvalidOperationException(Resources.InvalidVersion+": "+filename+" is build "+info.FileBuildPart);
           }
         }
      }
      return CynoLio.Build;
    }
  }
}
