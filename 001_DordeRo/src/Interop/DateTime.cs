/*
 * Wraps a native date-time object. Constructors create it natively, the get methods read its
 * fields through DordeRoNativePINVOKE, and each call rethrows any exception the native side left
 * pending. When the wrapper is handed a non-zero pointer, the object's native memory size is
 * reported to the garbage collector as added pressure and removed again on dispose. The static
 * Parse, TryParse, SafeParse and Now helpers work on System.DateTime and use no native object.
 */
namespace DordeRo.Interop {
using System;
using System.Runtime.InteropServices;

public class DateTime : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  /// <summary>
  /// Bytes reported through GC.AddMemoryPressure. Zero means nothing was reported, so there is
  /// nothing to remove.
  /// </summary>
  private int nativeSize = 0;

  /// <summary>
  /// Pressure is added only for a non-zero pointer, when calcMemSize is true and the native size is
  /// positive. For example, a size of 48 adds 48 bytes of pressure, which Dispose later removes.
  /// </summary>
  internal DateTime(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero!=cPtr) {
        if (calcMemSize) {
          if ((this.nativeSize = GetMemorySize()) > 0) {
            GC.AddMemoryPressure(nativeSize);
          }
        }
    }
  }

  internal static HandleRef getCPtr(DateTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DateTime() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under one lock, the native object is deleted only if owned, the handle is zeroed, and the
  /// recorded pressure is removed. Resetting nativeSize to 0 keeps a second Dispose from removing
  /// it twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_DateTime(swigCPtr);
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
  /// Every public constructor passes true for ownership and size calculation, so each object it
  /// creates is deleted, and its pressure removed, on Dispose.
  /// </summary>
  public DateTime() : this(DordeRoNativePINVOKE.new_DordeRo_Interop_DateTime__SWIG_0(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// isLocal is forwarded together with the fields. The six-argument overload below calls a
  /// separate native constructor without it.
  /// </summary>
  public DateTime(int year, int month, int day, int hour, int minute, int second, bool isLocal) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_DateTime__SWIG_1(year, month, day, hour, minute, second, isLocal), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DateTime(int year, int month, int day, int hour, int minute, int second) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_DateTime__SWIG_2(year, month, day, hour, minute, second), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int getYear() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_DateTime_getYear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getMonth() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_DateTime_getMonth(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getDay() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_DateTime_getDay(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getHour() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_DateTime_getHour(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getMinute() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_DateTime_getMinute(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getSecond() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_DateTime_getSecond(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isLocalTime() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_DateTime_isLocalTime(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setIsLocalTime(bool isLocal) {
    DordeRoNativePINVOKE.DordeRo_Interop_DateTime_setIsLocalTime(swigCPtr, isLocal);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string ToISOString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Interop_DateTime_ToISOString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ToSortableString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Interop_DateTime_ToSortableString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Checks for a leftover pending native exception first, then parses with System.DateTime.Parse,
  /// which throws on text it cannot read.
  /// </summary>
  public static System.DateTime Parse(string date)
  {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();

    return System.DateTime.Parse(date);
  }

  /// <summary>
  /// Skips the pending-exception check and does not throw on bad text. When false is returned,
  /// result holds the default System.DateTime.
  /// </summary>
  public static bool TryParse(string date, out System.DateTime result)
  {
    return System.DateTime.TryParse(date, out result);
  }

  private static System.DateTime SafeParse(string date)
  {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.DateTime result;

    // Text that cannot be parsed falls back to the current local time instead of throwing, so the
    // result alone does not show that parsing failed.
    if (!System.DateTime.TryParse(date, out result))
        return Now();

    return result;
  }

  public static System.DateTime Now()
  {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();

    return System.DateTime.Now;
  }

  /// <summary>
  /// The constructor calls this before nativeSize is set, so it runs on a freshly created native
  /// object.
  /// </summary>
  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_DateTime_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only forwards to native code; the pressure recorded in nativeSize stays as it was set in the
  /// constructor.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Interop_DateTime_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
