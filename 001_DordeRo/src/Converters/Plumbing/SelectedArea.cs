/*
 * Wraps a native selected-area object, a page number plus a rectangle, in a managed class that
 * holds the native pointer in a HandleRef. Each public constructor first builds the native object
 * through the P/Invoke layer. The chained internal constructor then stores the handle and reports
 * the native size to the GC as memory pressure. After each native call the code checks for a
 * pending native exception and rethrows it. Geometry crosses the boundary as temporary Interop
 * Point and Rectangle objects, converted to and from System.Drawing types; equality and hashing
 * are decided by native functions, and Dispose or the finalizer deletes the native object only
 * when this wrapper owns it.
 */
namespace DordeRo.Converters.Plumbing {
using System;
using System.Drawing;
using System.Runtime.InteropServices;

public class SelectedArea : IEquatable<SelectedArea>, IDisposable {
  /// <summary>
  /// Native pointer; HandleRef ties it to this wrapper so the wrapper stays reachable while a
  /// P/Invoke call using it is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete so a
  /// later Dispose cannot delete it again.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Bytes passed to GC.AddMemoryPressure, kept so that Dispose removes exactly the same amount.
  /// </summary>
  int nativeSize;
  /// <summary>
  /// Cached native hash; zero means not yet computed, so a native hash of 0 is fetched again on
  /// every call.
  /// </summary>
  int hashCode;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. Pressure is added only for a
  /// non-zero pointer when calcMemSize is true and the native size is positive: a size of 48 adds
  /// 48 bytes, and a size of 0 adds nothing.
  /// </summary>
  internal SelectedArea(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize && (nativeSize = GetMemorySize()) > 0)
        GC.AddMemoryPressure(nativeSize);
    }
  }

  internal static HandleRef getCPtr(SelectedArea obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
    // the call throwing NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SelectedArea() {
    // The disposing flag is not read in Dispose(bool), so finalizer cleanup is the same as
    // explicit Dispose.
    Dispose(false);
  }

  /// <summary>
  /// Releases memory used by this instance.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks the instance so Dispose and the finalizer cannot both free the pointer; a second call
  /// finds a zero handle and zero size and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_Plumbing_SelectedArea(swigCPtr);
        }
        // The handle is cleared even when not owned, so later native calls through this wrapper
        // pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// The chained constructor runs first, so GetMemorySize is called on the new pointer before the
  /// pending exception from construction is checked here.
  /// </summary>
  public SelectedArea(int page, int x, int y, int width, int height) : this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_SelectedArea__SWIG_0(page, x, y, width, height), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private static IntPtr SwigConstructSelectedArea(int page, Point location, int width, int height) {
    // Copies the System.Drawing point into a temporary native point for the call.
    DordeRo.Interop.Point tempLocation = new DordeRo.Interop.Point(location.X, location.Y);
    try {
      IntPtr retVal = DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_SelectedArea__SWIG_1(page, DordeRo.Interop.Point.getCPtr(tempLocation), width, height);
      return retVal;
    } finally {
      tempLocation.Dispose();
    }
  }

  public SelectedArea(int page, Point location, int width, int height) : this(SwigConstructSelectedArea(page, location, width, height), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private static IntPtr SwigConstructSelectedArea(int page, System.Drawing.Rectangle rect) {
    // Passed as edges: Rectangle(10, 20, 100, 50) becomes left 10, top 20, right 110, bottom 70.
    DordeRo.Interop.Rectangle tempRect = new DordeRo.Interop.Rectangle(rect.Left, rect.Top, rect.Right, rect.Bottom);
    try {
      IntPtr retVal = DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_SelectedArea__SWIG_2(page, DordeRo.Interop.Rectangle.getCPtr(tempRect));
      return retVal;
    } finally {
      tempRect.Dispose();
    }
  }

  public SelectedArea(int page, System.Drawing.Rectangle rect) : this(SwigConstructSelectedArea(page, rect), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public System.Drawing.Rectangle Area {
    get {
      return GetArea();
    }
  }

  System.Drawing.Rectangle GetArea() {
    // The returned native rectangle is wrapped as owned, so the Dispose below deletes it after its
    // edges are read.
    DordeRo.Interop.Rectangle temp = new DordeRo.Interop.Rectangle(DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedArea_GetArea(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Rebuilds size from edges: left 10, top 20, right 110, bottom 70 give Rectangle(10, 20, 100,
    // 50).
    System.Drawing.Rectangle result = System.Drawing.Rectangle.FromLTRB(temp.getLeft(), temp.getTop(), temp.getRight(), temp.getBottom());
    temp.Dispose();
    return result;
  }

  /// <summary>
  /// Sends the rectangle as edges in a temporary Interop Rectangle, which the finally block frees
  /// whether or not the native call throws.
  /// </summary>
  public void SetArea(System.Drawing.Rectangle value) {
    DordeRo.Interop.Rectangle tempValue = new DordeRo.Interop.Rectangle(value.Left, value.Top, value.Right, value.Bottom);
    try {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedArea_SetArea(swigCPtr, DordeRo.Interop.Rectangle.getCPtr(tempValue));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      tempValue.Dispose();
    }
  }

  public System.Drawing.Point Location {
    get {
      return GetLocation();
    }
  }

  System.Drawing.Point GetLocation() {
    // Owned temporary point, copied into a System.Drawing.Point and then disposed.
    DordeRo.Interop.Point temp = new DordeRo.Interop.Point(DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedArea_GetLocation(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.Point result = new System.Drawing.Point(temp.getX(), temp.getY());
    temp.Dispose();
    return result;
  }

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedArea_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SelectedArea Parse(string content) {
    // A zero pointer from the native parser yields null; a non-zero result becomes an owned
    // wrapper that reports its memory pressure.
    SelectedArea ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedArea_Parse(content) switch { var ptr => ptr == IntPtr.Zero ? null : new SelectedArea(ptr, true) };
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Equals(SelectedArea other) {
    if (other is null)
      return false;
    if (ReferenceEquals(this, other))
      return true;
    // Falls through to operator ==, so two distinct instances are equal when the native IsEqual
    // says so.
    return this == other;
  }

  public override bool Equals(object obj) {
    if (obj is null)
      return false;
    if (ReferenceEquals(this, obj))
      return true;
    // An exact runtime type match is required, so an instance of a derived type is never equal
    // through this overload.
    if (obj.GetType() != GetType())
      return false;
    return Equals((SelectedArea)obj);
  }

  public override int GetHashCode() {
    if (hashCode == 0)
      hashCode = GetNativeHashCode();
    return hashCode;
  }

  public static bool operator ==(SelectedArea obj1, SelectedArea obj2) {
    if (obj1 is null)
      return obj2 is null;
    if (obj2 is null)
      return false;
    // Both sides are non-null here; the result comes from the native comparison, not from
    // reference identity.
    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(SelectedArea obj1, SelectedArea obj2) {
    return !(obj1 == obj2);
  }

  bool IsEqual(SelectedArea value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedArea_IsEqual(swigCPtr, SelectedArea.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedArea_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedArea_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only notifies the native side; nativeSize and the reported pressure are left unchanged here.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedArea_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int Width {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedArea_Width_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public int Height {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedArea_Height_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Read and written directly on the native object; no managed copy is kept.
  /// </summary>
  public int Page {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedArea_Page_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedArea_Page_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}
}
