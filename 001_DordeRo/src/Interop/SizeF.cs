/*
 * Wraps a native size object with float X and Y behind a handle, in the same way as the integer
 * Size wrapper but without a System.Drawing conversion. Public constructors create the native
 * object and pass its pointer to the internal constructor, which records ownership and reports
 * GetMemorySize to the garbage collector. Dispose, or the finalizer, deletes an owned object and
 * withdraws the report. After each native call, a pending native exception is thrown.
 */
namespace DordeRo.Interop {
using System;
using System.Drawing;
using System.Runtime.InteropServices;

public class SizeF : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private int nativeSize;

  /// <summary>
  /// A false calcMemSize or a zero pointer leaves nativeSize at 0, so no pressure is added now or
  /// removed later.
  /// </summary>
  internal SizeF(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (cPtr != IntPtr.Zero && calcMemSize)
    {
      nativeSize = GetMemorySize();
      if (nativeSize > 0)
        GC.AddMemoryPressure(nativeSize);
    }
  }

  /// <summary>
  /// Gives native calls a zero pointer for a null wrapper.
  /// </summary>
  internal static HandleRef getCPtr(SizeF obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SizeF() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock on this serialises Dispose and the finalizer. swigCMemOwn is cleared before
  /// delete_DordeRo_Interop_SizeF, so the object is deleted at most once. A wrapper made with
  /// cMemoryOwn false only drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_SizeF(swigCPtr);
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

  public SizeF() : this(DordeRoNativePINVOKE.new_DordeRo_Interop_SizeF__SWIG_0(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public SizeF(float x, float y) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_SizeF__SWIG_1(x, y), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Floats pass through unchanged in both directions; no rounding happens in managed code.
  /// </summary>
  public float getX() {
    float ret = DordeRoNativePINVOKE.DordeRo_Interop_SizeF_getX(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float getY() {
    float ret = DordeRoNativePINVOKE.DordeRo_Interop_SizeF_getY(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setX(float value) {
    DordeRoNativePINVOKE.DordeRo_Interop_SizeF_setX(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setY(float value) {
    DordeRoNativePINVOKE.DordeRo_Interop_SizeF_setY(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_SizeF_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Interop_SizeF_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
