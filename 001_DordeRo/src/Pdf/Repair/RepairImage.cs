using System;

namespace DordeRo.Pdf.Repair {

using System;
using System.Drawing;

/// <summary>
/// <para>This class extends functionality of DordeRo RepairXRef because .NET System.Drawing.Image class doesn't have this feature.</para>
/// </summary>
public class RepairImage {
  /// <summary>
  /// Tries the framework loader first and returns None on success. Any exception there falls back
  /// to the native decoder.
  /// </summary>
  public static RepairResult TryFromFile(string path, out Image image) {
    RepairResult result = RepairResult.None;
    image = null;

    try {
      image = Image.FromFile(path);
      return result;
    }
    catch (Exception) {
    }

    try {
      using (DordeRo.Imaging.Image repaired = DordeRo.Imaging.Image.Create(path))
      {
        // The bitmap outlives the using block. The caller owns and disposes it.
        Bitmap temp = repaired.ToBitmap();
        image = temp;
        result = RepairResult.Repaired;
      }
      return result;
    }
    catch (Exception) {
      // Both loaders failed. The image stays null unless the bitmap was already produced.
      return RepairResult.NotRepaired;
    }
  }
}
}
