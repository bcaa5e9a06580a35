/*
 * Wraps a native rectangle whose edges are doubles, with each getter and setter crossing into
 * DordeRoNativePINVOKE and rethrowing any pending native exception. When a non-zero pointer is
 * wrapped, the constructor asks the native side for its memory size and adds that amount as
 * garbage collector memory pressure; Dispose removes it once. Disposal deletes the native object
 * only when swigCMemOwn is set.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Interop {

public class RectangleF : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Amount added as GC memory pressure at construction; zero means nothing is outstanding.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// Pressure is added only for a non-zero pointer when calcMemSize is true and GetMemorySize
  /// returns a positive size.
  /// </summary>
  internal RectangleF(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
    {
        if (calcMemSize)
        {
            if ((nativeSize = GetMemorySize()) > 0)
                GC.AddMemoryPressure(nativeSize);
        }
    }
  }

  internal static HandleRef getCPtr(RectangleF obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RectangleF() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes the finalizer and explicit Dispose; clearing swigCMemOwn before the delete
  /// keeps the native object from being freed twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_RectangleF(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }

      // Runs even when the handle was already zero, and resetting nativeSize keeps the pressure
      // from being removed twice.
      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates a native rectangle owned by this wrapper and registers its memory pressure through the
  /// chained constructor.
  /// </summary>
  public RectangleF() : this(DordeRoNativePINVOKE.new_DordeRo_Interop_RectangleF__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the four edges to the native constructor as doubles, in the order left, top, right,
  /// bottom.
  /// </summary>
  public RectangleF(double left, double top, double right, double bottom) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_RectangleF__SWIG_1(left, top, right, bottom), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public double getLeft() {
    double ret = DordeRoNativePINVOKE.DordeRo_Interop_RectangleF_getLeft(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getTop() {
    double ret = DordeRoNativePINVOKE.DordeRo_Interop_RectangleF_getTop(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getRight() {
    double ret = DordeRoNativePINVOKE.DordeRo_Interop_RectangleF_getRight(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getBottom() {
    double ret = DordeRoNativePINVOKE.DordeRo_Interop_RectangleF_getBottom(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setLeft(double value) {
    DordeRoNativePINVOKE.DordeRo_Interop_RectangleF_setLeft(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setTop(double value) {
    DordeRoNativePINVOKE.DordeRo_Interop_RectangleF_setTop(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setRight(double value) {
    DordeRoNativePINVOKE.DordeRo_Interop_RectangleF_setRight(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setBottom(double value) {
    DordeRoNativePINVOKE.DordeRo_Interop_RectangleF_setBottom(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Width and height come from the native side, not from the edges read here.
  /// </summary>
  public double getWidth() {
    double ret = DordeRoNativePINVOKE.DordeRo_Interop_RectangleF_getWidth(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getHeight() {
    double ret = DordeRoNativePINVOKE.DordeRo_Interop_RectangleF_getHeight(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_RectangleF_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only forwards to the native side; nativeSize here is not re-measured.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Interop_RectangleF_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
