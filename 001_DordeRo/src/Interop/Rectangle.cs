/*
 * Wraps a native rectangle with int edges, with each getter and setter crossing into
 * DordeRoNativePINVOKE and rethrowing any pending native exception. When a non-zero pointer is
 * wrapped, the constructor asks the native side for its memory size and reports that amount to the
 * garbage collector as memory pressure; Dispose removes the same amount once. Disposal deletes the
 * native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Interop {

public class Rectangle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Amount added as GC memory pressure at construction; it is zero when nothing was added, and it
  /// is reset to zero once removed.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// Memory pressure is added only for a non-zero pointer when calcMemSize is true and
  /// GetMemorySize returns a positive value.
  /// </summary>
  internal Rectangle(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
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

  internal static HandleRef getCPtr(Rectangle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Rectangle() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes the finalizer and explicit Dispose; the handle is zeroed whether or not
  /// this wrapper owned the native object.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_Rectangle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }

      // Pressure is removed even when the handle was already zero, and resetting nativeSize keeps
      // a second Dispose from removing it again.
      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates a native rectangle owned by this wrapper; the chained constructor also registers its
  /// memory pressure.
  /// </summary>
  public Rectangle() : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Rectangle__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the four edges to the native constructor in the order left, top, right, bottom.
  /// </summary>
  public Rectangle(int left, int top, int right, int bottom) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Rectangle__SWIG_1(left, top, right, bottom), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int getLeft() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Rectangle_getLeft(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getTop() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Rectangle_getTop(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getRight() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Rectangle_getRight(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getBottom() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Rectangle_getBottom(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setLeft(int value) {
    DordeRoNativePINVOKE.DordeRo_Interop_Rectangle_setLeft(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setTop(int value) {
    DordeRoNativePINVOKE.DordeRo_Interop_Rectangle_setTop(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setRight(int value) {
    DordeRoNativePINVOKE.DordeRo_Interop_Rectangle_setRight(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setBottom(int value) {
    DordeRoNativePINVOKE.DordeRo_Interop_Rectangle_setBottom(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Width and height are computed on the native side rather than from the edge getters.
  /// </summary>
  public int getWidth() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Rectangle_getWidth(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getHeight() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Rectangle_getHeight(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Rectangle_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only forwards to the native side; nativeSize keeps the value measured at construction.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Interop_Rectangle_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
