/*
 * Wraps a native date object behind a handle and converts between .NET DateTime or TimeSpan values
 * and interop DateTime or TimeSpan helpers, which are built for each conversion and then disposed.
 * After every native call the pending-exception slot is checked, so a native error is raised as a
 * managed exception from the same method. Lifetime follows the dispose pattern: the constructor
 * records ownership and reports the native size as memory pressure, and Dispose or the finalizer
 * deletes owned native memory and withdraws that pressure. Equality and hashing are left to native
 * code, and the hash is cached after the first non-zero value.
 */
namespace DordeRo.Pdf.Plumbing {
using System;
using System.Runtime.InteropServices;

public class PdfDate : IEquatable<PdfDate>, IDisposable {
  /// <summary>
  /// The handle also references this wrapper, which keeps the wrapper alive during a native call; a
  /// zero handle means the native object was released or never existed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete call.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Bytes reported to the GC as memory pressure, kept so Dispose removes exactly the amount that
  /// was added and then resets it to zero.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Cached native hash where zero means not yet computed, so a native hash of zero is fetched
  /// again on every call.
  /// </summary>
  private int hashCode;

  /// <summary>
  /// Takes over an existing native pointer. Pressure is added only when the pointer is non-zero,
  /// calcMemSize is true and the reported size is positive: a size of 48 adds 48 bytes, while a
  /// size of 0 adds nothing and leaves nativeSize at 0.
  /// </summary>
  internal PdfDate(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(PdfDate obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // managed side dereferencing null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PdfDate() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Native memory is already released at this point, so the finalizer has nothing left to do.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the instance serialises concurrent Dispose calls on the same object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfDate(swigCPtr);
        }
        // The handle is zeroed even when the pointer was not owned, so any later call on this
        // wrapper passes a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }

      // This runs outside the handle check, so the pressure is removed even when the handle was
      // already zero.
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public PdfDate() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfDate__SWIG_0(), true) {
    // The object is built first, and any error the native side left pending is rethrown only
    // afterwards.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private static IntPtr SwigConstructPdfDate(System.DateTime date) {
    // Only the fields down to seconds reach native code, so milliseconds are dropped. Any Kind
    // other than Local, Utc included, is sent as not local.
    DordeRo.Interop.DateTime arg0 = new DordeRo.Interop.DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second, date.Kind == DateTimeKind.Local); try {
        // The interop helper is disposed in finally, whether the native call returns or throws.
        return DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfDate__SWIG_1(DordeRo.Interop.DateTime.getCPtr(arg0));
      } finally { arg0.Dispose(); }
  }

  public PdfDate(System.DateTime date) : this(SwigConstructPdfDate(date), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Any error the native side reports for this string is rethrown once construction has finished.
  /// </summary>
  public PdfDate(string date) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfDate__SWIG_2(date), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetUtcOffsetDefined() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_GetUtcOffsetDefined(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUtcOffsetDefined(bool value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_SetUtcOffsetDefined(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public System.TimeSpan GetUtcOffset() {
    DordeRo.Interop.TimeSpan time = new DordeRo.Interop.TimeSpan(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_GetUtcOffset(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // The offset comes back as whole seconds: 19800 becomes a TimeSpan of 5 hours 30 minutes.
    System.TimeSpan ret = new TimeSpan(0, 0, 0, time.getTotalSeconds()); time.Dispose();
    return ret;
  }

  public void SetUtcOffset(System.TimeSpan value) {
    // The cast truncates toward zero, so an offset of -90.7 seconds is stored as -90.
    DordeRo.Interop.TimeSpan arg0 = new DordeRo.Interop.TimeSpan((int)value.TotalSeconds); try {
          DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_SetUtcOffset(swigCPtr, DordeRo.Interop.TimeSpan.getCPtr(arg0));
          if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        } finally { arg0.Dispose(); }
  }

  /// <summary>
  /// Each get or set crosses into native code and builds a new value, because no managed copy is
  /// held.
  /// </summary>
  public System.DateTime DateTime {
    get {
      return GetDateTime();;
    } set {
      SetDateTime(value);;
    } 
  }

  private System.DateTime GetDateTime() {
    DordeRo.Interop.DateTime time = new DordeRo.Interop.DateTime(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_GetDateTime(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // The native local-time flag maps back to Local and otherwise the kind is Unspecified, so a
    // Utc value written through SetDateTime reads back as Unspecified.
    System.DateTime ret = new System.DateTime(time.getYear(), time.getMonth(), time.getDay(), time.getHour(), time.getMinute(), time.getSecond(), time.isLocalTime() ? DateTimeKind.Local : DateTimeKind.Unspecified); time.Dispose();
    return ret;
  }

  private void SetDateTime(System.DateTime value) {
    DordeRo.Interop.DateTime arg0 = new DordeRo.Interop.DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, value.Kind == DateTimeKind.Local); try {
          DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_SetDateTime(swigCPtr, DordeRo.Interop.DateTime.getCPtr(arg0));
          if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        } finally { arg0.Dispose(); }
  }

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ToStringXmp() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_ToStringXmp(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when native parsing yields no object, and throws when native code leaves an error
  /// pending.
  /// </summary>
  public static PdfDate Parse(string date) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_Parse(date);
    PdfDate ret = (cPtr == IntPtr.Zero) ? null : new PdfDate(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike Parse, this goes through the native SafeParse entry point. False means no object was
  /// produced, and result is then null.
  /// </summary>
  public static bool TryParse(string date, out PdfDate result) { 
    result = SafeParse(date);
    return result != null;
  }

  private static PdfDate SafeParse(string date) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_SafeParse(date);
    PdfDate ret = (cPtr == IntPtr.Zero) ? null : new PdfDate(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null and same-instance cases are settled in managed code, and all other pairs are compared by
  /// native IsEqual through the == operator.
  /// </summary>
  public bool Equals(PdfDate other) {
    if (other == null) return false;
    if (object.ReferenceEquals(this, other)) return true;
    return this == other;
  }

  public override bool Equals(object obj) {
    if (obj == null) return false;
    if (object.ReferenceEquals(this, obj)) return true;
    // The types must match exactly, so a subclass instance is never equal to a plain PdfDate here.
    if (obj.GetType () != GetType ()) return false;
    return Equals(obj as PdfDate);
  }

  public override int GetHashCode() {
    if (hashCode == 0) {
      hashCode = GetNativeHashCode();
    }
    return hashCode;
  }

  /// <summary>
  /// Two nulls are equal and one null is not, so only two non-null wrappers reach the native
  /// comparison.
  /// </summary>
  public static bool operator ==(PdfDate obj1, PdfDate obj2) {
    if (ReferenceEquals(obj1, null))
      return ReferenceEquals(obj2, null);
    if (ReferenceEquals(obj2, null))
      return false;
    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(PdfDate obj1, PdfDate obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(PdfDate value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_IsEqual(swigCPtr, PdfDate.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The constructor uses this to size the memory pressure.
  /// </summary>
  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Notifies native code only; nativeSize is not updated, so the pressure recorded at construction
  /// stays unchanged.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code judges validity on every read, and nothing is cached.
  /// </summary>
  public bool IsValid {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfDate_IsValid_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
