/*
 * Wraps a native float point in a disposable managed class, following the same pattern as the
 * integer point. Owned native memory is deleted once on Dispose or finalization, and its reported
 * size is added to and later removed from GC pressure. Every call rethrows any exception the
 * native side left pending. Besides reading and writing X and Y, two points can be compared
 * natively.
 */
namespace DordeRo.Interop {

using System;
using System.Runtime.InteropServices;

public class PointF : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private int nativeSize;

  /// <summary>
  /// Every public constructor goes through here; a zero pointer or calcMemSize false leaves
  /// nativeSize 0, so nothing is added to GC pressure.
  /// </summary>
  internal PointF(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0) {
	      GC.AddMemoryPressure(nativeSize);
	    }
      }
    }
  }

  internal static HandleRef getCPtr(PointF obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PointF() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock, the zeroed handle and the cleared ownership flag make a repeated Dispose a no-op,
    // so the native delete runs at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_PointF(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
		GC.RemoveMemoryPressure(nativeSize);
		nativeSize = 0;
      }
    }
  }

  public PointF() : this(DordeRoNativePINVOKE.new_DordeRo_Interop_PointF__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PointF(float x, float y) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_PointF__SWIG_1(x, y), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public float getX() {
    float ret = DordeRoNativePINVOKE.DordeRo_Interop_PointF_getX(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float getY() {
    float ret = DordeRoNativePINVOKE.DordeRo_Interop_PointF_getY(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes straight into the native object, so every later read through this handle sees the new
  /// value.
  /// </summary>
  public void setX(float value) {
    DordeRoNativePINVOKE.DordeRo_Interop_PointF_setX(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setY(float value) {
    DordeRoNativePINVOKE.DordeRo_Interop_PointF_setY(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getCPtr passes a null other as a zero handle, and the integer result is returned exactly as
  /// the native comparison produced it.
  /// </summary>
  public int CompareTo(PointF other) {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_PointF_CompareTo(swigCPtr, PointF.getCPtr(other));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_PointF_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only notifies the native side; nativeSize and the GC pressure from construction are not
  /// updated here.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Interop_PointF_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
