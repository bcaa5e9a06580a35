/*
 * Wraps one native OCR word, exposing its font, style, colors, position and confidence as
 * read-only properties, while the bounds setter stays internal. Construction converts
 * System.Drawing colors to interop colors for the native constructor, and the color getters
 * convert them back. Equality and hashing are delegated to native code, and the hash is cached
 * after first use. When constructed with ownership, the wrapper frees its native memory exactly
 * once, through Dispose or the finalizer, which also removes the GC memory pressure added in the
 * constructor.
 */
namespace DordeRo.Imaging {
using System;
using System.Runtime.InteropServices;
using System.Drawing;


///OcrWord is leaf item with actual words that were output from OCR.
public class OcrWord : IEquatable<OcrWord>, IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  private int nativeSize;
  int hashCode;

  /// <summary>
  /// An owning wrapper deletes the native word on Dispose, while a non-owning one only drops its
  /// handle. With a zero pointer or calcMemSize set to false, no pressure is added, so nativeSize
  /// stays zero and Dispose has nothing to remove.
  /// </summary>
  internal OcrWord(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        // Count the size of native memory used by the instance inside unmanaged memory. 
        // The finalizer will deallocate the native memory when instance is no longer 
        //  in use and will release this pressure. 
        if ((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// Null yields a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(OcrWord obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, and the same locked Dispose path frees the native memory when the
  /// word was never disposed explicitly.
  /// </summary>
  ~OcrWord() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after the explicit dispose keeps the finalizer from running Dispose a
  /// second time.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing the ownership flag before the delete, then resetting the handle and nativeSize, makes
  /// any second call a no-op, whether it comes from the finalizer or from a repeated Dispose.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Imaging_OcrWord(swigCPtr);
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
  /// The interop constructor takes red, green, blue and alpha in that order. Both temporary interop
  /// colors are disposed in the finally block whether or not the native constructor throws, so only
  /// the returned pointer outlives this call.
  /// </summary>
  private static IntPtr SwigConstructOcrWord(string characters, string fontcharacters, bool bold, bool italic, int pts10, Color color, Color background, int confidence) {
    DordeRo.Interop.Color colorColor = new DordeRo.Interop.Color(color.R, color.G, color.B, color.A);
    DordeRo.Interop.Color backgroundColor = new DordeRo.Interop.Color(background.R, background.G, background.B, background.A);
    try
    {
      return DordeRoNativePINVOKE.new_DordeRo_Imaging_OcrWord(characters, fontcharacters, bold, italic, pts10, DordeRo.Interop.Color.getCPtr(colorColor), DordeRo.Interop.Color.getCPtr(backgroundColor), confidence);
    }
    finally
    {
      colorColor.Dispose();
      backgroundColor.Dispose();
    }
  }

  /// <summary>
  /// The pending-exception check runs after the chained constructor, so a native construction error
  /// is thrown only once the owned wrapper and its memory pressure are already set up.
  /// </summary>
  internal OcrWord(string characters, string fontcharacters, bool bold, bool italic, int pts10, Color color, Color background, int confidence) : this(OcrWord.SwigConstructOcrWord(characters, fontcharacters, bold, italic, pts10, color, background, confidence), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string Font {
    get {
      string ret = this.GetFont();
      return ret;
    } 
  }

  private string GetFont() {
    string ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_GetFont(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  ///Word color.
  public System.Drawing.Color Color {
    get {
      System.Drawing.Color ret = this.GetColor();
      return ret;
    } 
  }

  /// <summary>
  /// The native color comes back in a temporary interop wrapper that owns it and is disposed after
  /// conversion. FromArgb takes alpha first, so the components are reordered: an interop color with
  /// red 10, green 20, blue 30 and alpha 255 becomes FromArgb(255, 10, 20, 30).
  /// </summary>
  private System.Drawing.Color GetColor() {
    DordeRo.Interop.Color tempColor = new DordeRo.Interop.Color(DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_GetColor(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.Color ret = System.Drawing.Color.FromArgb((int)tempColor.getAlpha(), (int)tempColor.getRed(), (int)tempColor.getGreen(), (int)tempColor.getBlue());
    tempColor.Dispose();
    return ret;
  }

  ///Word background color.
  public System.Drawing.Color Background {
    get {
      System.Drawing.Color ret = this.GetBackground();
      return ret;
    } 
  }

  /// <summary>
  /// Performs the same conversion and disposal as GetColor, applied to the background color.
  /// </summary>
  private System.Drawing.Color GetBackground() {
    DordeRo.Interop.Color tempColor = new DordeRo.Interop.Color(DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_GetBackground(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.Color ret = System.Drawing.Color.FromArgb((int)tempColor.getAlpha(), (int)tempColor.getRed(), (int)tempColor.getGreen(), (int)tempColor.getBlue());
    tempColor.Dispose();
    return ret;
  }

  public int GetWidth() {
    int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_GetWidth(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void SetBounds(int dx, int dy, int w, int h, int baseline) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_SetBounds(swigCPtr, dx, dy, w, h, baseline);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null argument gives false and the same instance gives true. Otherwise the == operator is
  /// used, which compares the two native words through IsEqual.
  /// </summary>
  public bool Equals(OcrWord other) {
    if (other == null)
      return false;
    if (ReferenceEquals (this, other))
      return true;

    return this == other;
  }

  /// <summary>
  /// Standard equality check. Uses this override for the IEquatable, thus
  /// removing the boxing done when passing primitive types
  /// </summary>
  public override bool Equals(object obj) {
    if (obj == null)
      return false;

    if (ReferenceEquals (this, obj))
      return true;

    // The exact runtime types must match, so an instance of a derived type never equals a plain
    // OcrWord through this overload.
    if (obj.GetType () != GetType ())
      return false;

    return Equals ((OcrWord)obj); // use Equals method above
  }

  /// <summary>
  /// The native hash is cached in hashCode, with zero meaning not yet computed. If native code
  /// itself returns 0, the cache never fills and every call goes back to native code.
  /// </summary>
  public override int GetHashCode() {
    if (hashCode == 0)
      hashCode = GetNativeHashCode();
    return hashCode;
  }

  /// <summary>
  /// Two nulls compare equal and a single null compares unequal without any native call; only two
  /// non-null words reach the native comparison.
  /// </summary>
  public static bool operator ==(OcrWord obj1, OcrWord obj2) {
    // if both are null, or both are same instance, return true.
    if (Object.ReferenceEquals(obj1, null))
      return Object.ReferenceEquals(obj2, null);

    if (Object.ReferenceEquals(obj2, null))
      return false;

    return obj1.IsEqual(obj2); // equal if values of all fields are identical
  }

  public static bool operator !=(OcrWord obj1, OcrWord obj2) {
    // use == above
    return !(obj1 == obj2);
  }

  /// <summary>
  /// Passes both native handles to native code, which makes the decision; a word that has already
  /// been disposed passes a zero handle here.
  /// </summary>
  private bool IsEqual(OcrWord value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_IsEqual(swigCPtr, OcrWord.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public double Pts {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_Pts_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool Bold {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_Bold_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool Italic {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_Italic_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Confidence {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_Confidence_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Dx {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_Dx_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Dy {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_Dy_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int BaseLine {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_BaseLine_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Height {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWord_Height_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}
}
