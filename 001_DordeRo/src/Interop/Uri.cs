/*
 * Wraps a native object holding a URI string, which can be set at construction or later and read
 * back through DordeRoNativePINVOKE. The internal constructor reports GetMemorySize to the garbage
 * collector. Dispose, or the finalizer, withdraws that report and deletes the native object when
 * this wrapper owns it. Inside this namespace the name Uri means this class rather than
 * System.Uri.
 */
namespace DordeRo.Interop {
using System;
using System.Runtime.InteropServices;

public class Uri : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private int nativeSize;

  internal Uri(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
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
  /// A null Uri becomes a zero handle, which gives native code a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Uri obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Uri() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing swigCMemOwn, the handle and nativeSize means a later call from the finalizer neither
  /// deletes nor removes pressure again.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_Uri(swigCPtr);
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

  public Uri() : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Uri__SWIG_0(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public Uri(string uri) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Uri__SWIG_1(uri), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string getUri() {
    string ret = DordeRoNativePINVOKE.DordeRo_Interop_Uri_getUri(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setUri(string uri) {
    DordeRoNativePINVOKE.DordeRo_Interop_Uri_setUri(swigCPtr, uri);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Uri_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only forwards to native code; nativeSize and the pressure reported at construction stay as
  /// they were.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Interop_Uri_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
