namespace DordeRo.Converters.Plumbing {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Represents a text watermark.
/// </summary>
public class TextWatermark : IEquatable<TextWatermark>, IDisposable {
  /// <summary>
  /// The native watermark is owned when swigCMemOwnBase is true. nativeSize is the amount reported
  /// to the GC as memory pressure and must be removed exactly once. hashCode caches the native
  /// hash, and 0 means it has not been computed yet.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  private int nativeSize;
  private int hashCode;

  internal TextWatermark(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    // With a zero pointer, no size is asked for and no pressure is added.
    if( global::System.IntPtr.Zero != cPtr ) {
      if ( calcMemSize ){
        // Pressure is added only for a positive size, which matches the nativeSize > 0 test in
        // Dispose, so the amounts added and removed are equal.
        if ((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TextWatermark obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

   ~TextWatermark() {    Dispose(false);  }

  /// <summary>
  /// Disposes the TextWatermark object.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// For internal use by the wrapper layer
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // As in the collection, ownership is cleared before the delete and the handle is zeroed after
    // it, so the native object is deleted at most once.
    lock (this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_Plumbing_TextWatermark(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // This runs even if the handle was already zero. Zeroing nativeSize afterwards keeps the
      // same pressure from being removed twice.
      if (nativeSize > 0)
      {
        // Notify the garbage collector that this object is no longer using the unmanaged memory that it once did.
        // This method does not perform any garbage collections - it simply adjusts a number maintained by the 
        // garbage collector, which it uses in making decisions about when to schedule garbage collections.
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates a new instance of the TextWatermark class.
  /// </summary>
  public TextWatermark() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_TextWatermark(), true,  true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Parses a string content into a TextWatermark object.
  /// </summary>
  public static TextWatermark Parse(string content) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_Parse(content);
    // A zero pointer from the parser gives null rather than an exception, unless a native error is
    // pending, in which case the check below throws.
    TextWatermark ret = (cPtr == global::System.IntPtr.Zero) ? null : new TextWatermark(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the default ToString() method to return the string form of the watermark.
  /// </summary>
  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets or set the text of the watermark.
  /// </summary>
  public string Text
  {
    get {
      return GetText();
    }
    set {
      SetText(value);
    }
  }

  private string GetText() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_GetText(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetText(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_SetText(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets or sets the url of the watermark.
  /// </summary>
  public string Url
  {
    get {
      return GetUrl();
    }
    set {
      SetUrl(value);
    }
  }

  private string GetUrl() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_GetUrl(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetUrl(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_SetUrl(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets or sets the color of the watermark.
  /// </summary>
  public System.Drawing.Color Color
  {
    get {
      return GetColor();
    }
    set {
      SetColor(value);
    }
  }

  private System.Drawing.Color GetColor() {
    // The temporary interop colour is disposed once its four channels have been read into a
    // System.Drawing.Color.
    DordeRo.Interop.Color ret = new DordeRo.Interop.Color( DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_GetColor(swigCPtr), true, true );
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // FromArgb takes alpha first.
    System.Drawing.Color c = System.Drawing.Color.FromArgb( ret.getAlpha(), ret.getRed(), ret.getGreen(), ret.getBlue() );
    ret.Dispose();
    return c;
  }

  private void SetColor(System.Drawing.Color value) {
    // The interop constructor takes red, green, blue and then alpha last, which is the opposite of
    // the FromArgb order in GetColor.
    var cl =new DordeRo.Interop.Color( value.R, value.G, value.B, value.A );
    try {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_SetColor(swigCPtr, DordeRo.Interop.Color.getCPtr(cl));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      cl.Dispose();
    }
  }
  /// <summary>
  /// Overrides the Equals method to determine whether the TextWatermark objects are the same.
  /// </summary>
  public bool Equals(TextWatermark other) {
    // The object cast compares the reference directly instead of going through the overloaded ==
    // operator.
    if ((object)other == null)
      return false;
    if (ReferenceEquals(this, other))
      return true;

    // Equality is decided by the native IsEqual, not by reference and not by any managed field.
    return this == other;
  }
  /// <summary>
  /// Overrides the Equals method to determine whether the TextWatermark objects are the same.
  /// </summary>
  public override bool Equals(object obj) {
    if (obj == null)
      return false;
    if (ReferenceEquals(this, obj))
      return true;
    // The exact runtime types must match, so a derived instance never equals a base instance
    // through this overload.
    if (obj.GetType() != GetType())
      return false;
    return Equals((TextWatermark)obj);
  }
  /// <summary>
  /// Overrides the GetHashCode method to allow to get the hash code of the TextWatermark object.
  /// </summary>
  public override int GetHashCode() {
    // Zero marks the cache as empty, so a native hash of 0 is fetched again on every call. Once a
    // non-zero value is cached, later changes to the watermark do not change the returned hash.
    if (hashCode == 0)
      hashCode = GetNativeHashCode();
    return hashCode;
  }

  /// <summary>
  /// Overrides the Comparison Equality operator.
  /// </summary>
  public static bool operator ==(TextWatermark obj1, TextWatermark obj2) {
    // Two nulls are equal, and one null never equals a non-null watermark.
    if((object)obj1 == null) return (object)obj2 == null;
    if((object)obj2 == null) return false;
    return obj1.IsEqual(obj2);
  }

  /// <summary>
  /// Overrides the Comparison Equality operator.
  /// </summary>
  public static bool operator !=(TextWatermark obj1, TextWatermark obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(TextWatermark value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_IsEqual(swigCPtr, TextWatermark.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets or sets if the text will be filled with a color.
  /// </summary>
  public bool Fill {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_Fill_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_Fill_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Gets or sets if the text will be stroked.
  /// </summary>
  public bool Stroke {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_Stroke_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_Stroke_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Gets or sets if the serif font style will be used.
  /// </summary>
  public bool SerifFont {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_SerifFont_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_SerifFont_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Gets or sets if the watermark will have a background.
  /// </summary>
  public bool Background {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_Background_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_Background_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Gets or sets the text angle.
  /// </summary>
  public int Angle {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_Angle_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_Angle_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Gets or sets the text line weight.
  /// </summary>
  public float LineWeight {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_LineWeight_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_TextWatermark_LineWeight_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}
}
