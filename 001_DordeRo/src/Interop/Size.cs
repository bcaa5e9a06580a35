/*
 * Wraps a native integer size object behind a handle so managed code can create it, read and set X
 * and Y, and release it. Each public constructor gets a native pointer from DordeRoNativePINVOKE
 * and passes it to the internal constructor, which records ownership and reports the native memory
 * size to the garbage collector. Dispose, or the finalizer, deletes an owned object and withdraws
 * that report. After each native call, a pending native exception is thrown.
 */
namespace DordeRo.Interop {
using System;
using System.Drawing;
using System.Runtime.InteropServices;

public class Size : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private int nativeSize;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. When calcMemSize is false, or
  /// the pointer is zero, GetMemorySize is not queried, nativeSize stays 0 and no pressure is
  /// added.
  /// </summary>
  internal Size(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (cPtr != IntPtr.Zero && calcMemSize)
    {
      nativeSize = GetMemorySize();
      if (nativeSize > 0)
        GC.AddMemoryPressure(nativeSize);
    }
  }
  internal static HandleRef getCPtr(Size obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Size() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Zeroing the handle and nativeSize makes a second run, such as Dispose followed by the
  /// finalizer, do nothing. The lock keeps both from running the body at once.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_Size(swigCPtr);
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

  public Size() : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Size__SWIG_0(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a temporary native Size from Width and Height, for example 640 and 480, and passes its
  /// pointer to the copying native constructor. The temporary is disposed in finally, even if that
  /// call throws. System.Drawing.Size is written in full because inside this namespace Size means
  /// this class.
  /// </summary>
  private static IntPtr SwigConstructSize(System.Drawing.Size value) {
    Size tempsize = new Size(value.Width,value.Height);
    try
    {
      IntPtr ret = DordeRoNativePINVOKE.new_DordeRo_Interop_Size__SWIG_1(DordeRo.Interop.Size.getCPtr(tempsize));
      return ret;
    }
    finally
    {
      tempsize.Dispose();
    }
  }

  public Size(System.Drawing.Size value) : this(SwigConstructSize(value), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public Size(int x, int y) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Size__SWIG_2(x, y), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int getX() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Size_getX(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getY() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Size_getY(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setX(int value) {
    DordeRoNativePINVOKE.DordeRo_Interop_Size_setX(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setY(int value) {
    DordeRoNativePINVOKE.DordeRo_Interop_Size_setY(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Size_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Interop_Size_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
