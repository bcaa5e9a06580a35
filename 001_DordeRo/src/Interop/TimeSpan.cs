/*
 * Wraps a native time-span object built either from hours, minutes and seconds or from a total
 * number of seconds, and reads back its parts and totals through DordeRoNativePINVOKE. The
 * internal constructor records ownership and reports native memory to the garbage collector.
 * Dispose, or the finalizer, deletes an owned native object and withdraws that report. Inside this
 * namespace the name TimeSpan refers to this class rather than System.TimeSpan.
 */
namespace DordeRo.Interop {
using System;
using System.Runtime.InteropServices;

public class TimeSpan : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This ownership flag is private, unlike the protected one in Size, so derived classes cannot
  /// read or change it.
  /// </summary>
  private bool swigCMemOwnBase;
  private int nativeSize;

  /// <summary>
  /// With calcMemSize false or a zero pointer, no size is queried and nativeSize stays 0, so
  /// Dispose later removes no pressure.
  /// </summary>
  internal TimeSpan(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (cPtr != IntPtr.Zero && calcMemSize)
    {
      nativeSize = GetMemorySize();
      if (nativeSize > 0)
        GC.AddMemoryPressure(nativeSize);
    }
  }
  internal static HandleRef getCPtr(TimeSpan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeSpan() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The owned flag is cleared before the native delete, so a repeated call cannot delete twice.
  /// nativeSize is zeroed so the pressure is removed only once.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_TimeSpan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure (nativeSize);
        nativeSize = 0;
      }
    }
  }

  public TimeSpan() : this(DordeRoNativePINVOKE.new_DordeRo_Interop_TimeSpan__SWIG_0(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public TimeSpan(int hour, int minute, int second) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_TimeSpan__SWIG_1(hour, minute, second), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public TimeSpan(int seconds) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_TimeSpan__SWIG_2(seconds), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int getHour() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_TimeSpan_getHour(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getMinute() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_TimeSpan_getMinute(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getSecond() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_TimeSpan_getSecond(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns whatever the native code computes; no arithmetic on the parts happens here.
  /// </summary>
  public int getTotalMinutes() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_TimeSpan_getTotalMinutes(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getTotalSeconds() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_TimeSpan_getTotalSeconds(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_TimeSpan_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Interop_TimeSpan_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
