/*
 * Wraps a native integer point in a disposable managed class that follows the same ownership,
 * GC-pressure and pending-exception pattern as the matrix wrapper. Each accessor passes the held
 * handle to a DordeRoNativePINVOKE entry point and rethrows any exception left pending. A point
 * can be built empty, from two ints, or by copying a System.Drawing.Point through a temporary
 * native point.
 */
namespace DordeRo.Interop {

using System;
using System.Runtime.InteropServices;

public class Point : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private int nativeSize;

  /// <summary>
  /// Every public constructor goes through here; a zero pointer or calcMemSize false leaves
  /// nativeSize 0, so no GC pressure is added or removed.
  /// </summary>
  internal Point(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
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

  internal static HandleRef getCPtr(Point obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Point() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock, the zeroed handle and the cleared ownership flag make a second Dispose a no-op, so
    // the native delete runs at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_Point(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
		GC.RemoveMemoryPressure(nativeSize);
		nativeSize = 0;
      }
    }
  }

  public Point() : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Point__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A this(...) initializer cannot run statements, so this helper builds a temporary native point
  /// from X and Y and lets the native copy constructor read it. The temporary is disposed before
  /// the new wrapper takes ownership of the copy.
  /// </summary>
  private static IntPtr SwigConstructPoint(System.Drawing.Point value) {
    using (var __value = new Point(value.X, value.Y)) {
      return DordeRoNativePINVOKE.new_DordeRo_Interop_Point__SWIG_1(Point.getCPtr(__value));
    }
  }

  public Point(System.Drawing.Point value) : this(SwigConstructPoint(value), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public Point(int x, int y) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Point__SWIG_2(x, y), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int getX() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Point_getX(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getY() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Point_getY(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changes the native object in place; the System.Drawing.Point a wrapper was built from is a
  /// separate copy and does not change.
  /// </summary>
  public void setX(int value) {
    DordeRoNativePINVOKE.DordeRo_Interop_Point_setX(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setY(int value) {
    DordeRoNativePINVOKE.DordeRo_Interop_Point_setY(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Point_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only notifies the native side; nativeSize keeps the value read at construction.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Interop_Point_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
