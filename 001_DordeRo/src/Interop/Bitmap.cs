/*
 * Wraps a native bitmap held through a HandleRef and converts it to and from
 * System.Drawing.Bitmap. Most members forward to DordeRoNativePINVOKE and then rethrow any
 * exception the native call left pending. The byte size reported by GetMemorySize is registered as
 * GC memory pressure at construction, measured again after Load and LoadFromHandle, and removed on
 * Dispose. Building from a System.Drawing bitmap maps the format with typeToNative, then copies
 * palette, pixels through LockBits and ReadBits, and DPI. ToSystemBitmap reverses this: it sets
 * the palette, then fills a locked buffer with WriteBits.
 */
namespace DordeRo.Interop {
using System;
using System.Runtime.InteropServices;
public class Bitmap : IDisposable {
  /// <summary>
  /// Pointer to the native bitmap; HandleRef keeps this wrapper reachable for the length of each
  /// native call it is passed to.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting, so a
  /// second call cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Bytes currently added as GC memory pressure, kept so that exactly that amount can be removed
  /// later.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// Sizes are measured only for a non-null pointer and when calcMemSize is set; a size of zero or
  /// below is not registered.
  /// </summary>
  internal Bitmap(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        nativeSize = GetMemorySize();
        if (nativeSize > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// A null wrapper becomes a zero pointer, so native calls receive null instead of the wrapper
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(Bitmap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Bitmap() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The handle is zeroed even when not owned, so a non-owning wrapper stops pointing at the
  /// memory. Resetting nativeSize to 0 makes later calls skip the pressure removal; the disposing
  /// flag is not used.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_Bitmap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Same result as ToSystemBitmap, so it can yield null; the caller owns and must dispose the
  /// returned bitmap.
  /// </summary>
  public static implicit operator System.Drawing.Bitmap(Bitmap inVal) {
    return inVal.ToSystemBitmap();
  }

  /// <summary>
  /// The native bitmap is created first, then its actual format is read back. If that differs from
  /// the source, the source is cloned into it so the pixel layout matches what ReadBits copies; for
  /// example, Format32bppRgb has no alpha flag, maps to 24bpp and is cloned.
  /// </summary>
  internal Bitmap(System.Drawing.Bitmap bmp)
    : this(bmp.Width, bmp.Height, typeToNative(bmp.PixelFormat)) {

    var pixFormat = this.PixelFormat;
    System.Drawing.Bitmap clone = null;

    if (bmp.PixelFormat != pixFormat) {
      bmp = clone = bmp.Clone(
        new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
        pixFormat);
    }
    // The palette goes in before the pixels; the collection built from the entries is disposed
    // right after it is assigned.
    if ((pixFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0) {
      using (var colors = (ColorsCollection)bmp.Palette.Entries) {
        Palette = colors;
      }
    }

    // The lock uses the possibly cloned bitmap's own format; stride is the row length in bytes,
    // which may include padding beyond the pixel data.
    var data = bmp.LockBits(
      new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
      System.Drawing.Imaging.ImageLockMode.ReadOnly,
      bmp.PixelFormat);
    ReadBits(data.Scan0, data.Stride);
    bmp.UnlockBits(data);

    // DPI is truncated to int, so 96.5 becomes 96.
    XDpi = (int)bmp.HorizontalResolution;
    YDpi = (int)bmp.VerticalResolution;

    // Only the temporary clone is disposed; the caller's bitmap stays open.
    if (clone != null) {
      clone.Dispose();
      clone = null;
    }
  }

  /// <summary>
  /// Returns a new bitmap the caller owns, or null if WriteBits reports failure, in which case the
  /// partly built bitmap is unlocked and disposed.
  /// </summary>
  public System.Drawing.Bitmap ToSystemBitmap() {
    var res = new System.Drawing.Bitmap(Width, Height, this.PixelFormat);

    if ((res.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0) {
      using (var colors = Palette) {
        // An empty native palette leaves the default System.Drawing palette in place.
        if (colors.Count > 0) {
          var palette = res.Palette;
          // Copies the smaller of the two counts: a 1bpp bitmap has 2 entries, so only 2 of a
          // 256-color native palette are used.
          int lim = palette.Entries.Length > colors.Count ? colors.Count : palette.Entries.Length;
          for (int i = 0; i < lim; i++) {
            palette.Entries[i] = colors[i];
          }
          // Bitmap.Palette returns a copy, so the edited copy must be assigned back to take
          // effect.
          res.Palette = palette;
        }
      }
    }

    // The palette is set before the bits are locked, as a locked bitmap refuses it.
    var data = res.LockBits(
      new System.Drawing.Rectangle(0, 0, res.Width, res.Height),
      System.Drawing.Imaging.ImageLockMode.WriteOnly,
      res.PixelFormat);

    // Resolution is applied after unlocking, using the integer DPI stored natively.
    if (WriteBits(data.Scan0, data.Stride)) {
      res.UnlockBits(data);
      res.SetResolution(XDpi, YDpi);
      return res;
    }

    res.UnlockBits(data);
    res.Dispose();
    return null;
  }

  /// <summary>
  /// Five formats map exactly; any other becomes 32bpp ARGB when it has the Alpha or PAlpha flag
  /// and 24bpp RGB otherwise, so Format32bppPArgb maps to Format32bppArgb.
  /// </summary>
  static ImageType typeToNative(System.Drawing.Imaging.PixelFormat pixelFormat) {
    switch (pixelFormat) {
      case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
        return ImageType.Format1bppIndexed;
      case System.Drawing.Imaging.PixelFormat.Format4bppIndexed:
        return ImageType.Format4bppIndexed;
      case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
        return ImageType.Format8bppIndexed;
      case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
        return ImageType.Format24bppRgb;
      case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
        return ImageType.Format32bppArgb;
      default:
        if ((pixelFormat & (System.Drawing.Imaging.PixelFormat.Alpha | System.Drawing.Imaging.PixelFormat.PAlpha)) == 0) {
          return ImageType.Format24bppRgb;
        }
        return ImageType.Format32bppArgb;
    }
  }

  /// <summary>
  /// The delegated constructor already measures memory before the pending-exception check here
  /// runs.
  /// </summary>
  public Bitmap() : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Bitmap__SWIG_0(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public Bitmap(int width, int height, ImageType type) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Bitmap__SWIG_1(width, height, (int)type), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Loading replaces the image, so the old pressure is removed and the new size measured and
  /// registered.
  /// </summary>
  public bool Load(string path) {
	bool ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_Load(swigCPtr, path);
	if (nativeSize > 0) {
          GC.RemoveMemoryPressure(nativeSize);
        }
        nativeSize = GetMemorySize();
        if (nativeSize > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SaveAs(string path) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_SaveAs__SWIG_0(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The format enum is passed to native code as its int value.
  /// </summary>
  public bool SaveAs(string path, DordeRo.Converters.Plumbing.ImageDocumentType format) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_SaveAs__SWIG_1(swigCPtr, path, (int)format);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ToDataURI(DordeRo.Converters.Plumbing.ImageDocumentType format) {
    string ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_ToDataURI__SWIG_0(swigCPtr, (int)format);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ToDataURI() {
    string ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_ToDataURI__SWIG_1(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pressure refresh as Load, since the native contents are replaced.
  /// </summary>
  public bool LoadFromHandle(IntPtr handle) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_LoadFromHandle(swigCPtr, handle);
    if (nativeSize > 0) {
      GC.RemoveMemoryPressure(nativeSize);
    }
    nativeSize = GetMemorySize();
    if (nativeSize > 0) {
      GC.AddMemoryPressure(nativeSize);
    }
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies pixels from the caller's buffer into the native bitmap, row by row using stride; the
  /// buffer must stay valid for the call.
  /// </summary>
  public bool ReadBits(IntPtr buffer, int stride) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_ReadBits(swigCPtr, buffer, stride);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies the native pixels out into the caller's buffer using stride.
  /// </summary>
  public bool WriteBits(IntPtr buffer, int stride) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_WriteBits(swigCPtr, buffer, stride);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inverse of typeToNative for the five shared formats; any other native type is reported as
  /// Format32bppArgb.
  /// </summary>
  public System.Drawing.Imaging.PixelFormat PixelFormat {
    get {
      switch (BitmapType()) {
        case ImageType.Format1bppIndexed:
          return System.Drawing.Imaging.PixelFormat.Format1bppIndexed;
        case ImageType.Format4bppIndexed:
          return System.Drawing.Imaging.PixelFormat.Format4bppIndexed;
        case ImageType.Format8bppIndexed:
          return System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
        case ImageType.Format24bppRgb:
          return System.Drawing.Imaging.PixelFormat.Format24bppRgb;
        case ImageType.Format32bppArgb:
          return System.Drawing.Imaging.PixelFormat.Format32bppArgb;
        default:
          return System.Drawing.Imaging.PixelFormat.Format32bppArgb;
      }
    }
  }

  ImageType BitmapType() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_BitmapType(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (ImageType)ret;
  }

  /// <summary>
  /// Each get builds a new ColorsCollection that owns its native pointer, so callers should dispose
  /// it as ToSystemBitmap does.
  /// </summary>
  public ColorsCollection Palette {
    get {
      return GetPalette();
    }
    set {
      SetPalette(value);
    }
  }

  ColorsCollection GetPalette() {
    ColorsCollection ret = new ColorsCollection(DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_GetPalette(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null palette reaches native code as a zero pointer through getCPtr.
  /// </summary>
  void SetPalette(ColorsCollection palette) {
    DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_SetPalette(swigCPtr, ColorsCollection.getCPtr(palette));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public IntPtr GetDIB() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_GetDIB(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Used by the constructor, Load and LoadFromHandle to size the GC memory pressure.
  /// </summary>
  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from native code on every access rather than cached.
  /// </summary>
  public int Width {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_Width_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Height {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_Height_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Written by the System.Drawing constructor and read by ToSystemBitmap for SetResolution.
  /// </summary>
  public int XDpi {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_XDpi_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_XDpi_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public int YDpi {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_YDpi_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Interop_Bitmap_YDpi_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

}
}
