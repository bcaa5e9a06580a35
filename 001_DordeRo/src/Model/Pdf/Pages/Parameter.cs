/*
 * Wraps a native PDF page parameter object behind a managed handle and ties its lifetime to
 * Dispose or the finalizer. Construction measures the native memory size and reports it to the
 * garbage collector. Dispose deletes the native object only when this wrapper owns it, then
 * withdraws the same amount. After every native call, an exception left pending by the native side
 * is rethrown here.
 */
namespace DordeRo.Model.Pdf.Pages {

using System;
using System.Runtime.InteropServices;

public class Parameter : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call that uses the pointer is still
  /// running, so the finalizer cannot delete the object mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  private int nativeSize;

  /// <summary>
  /// Example: if GetMemorySize returns 4096, the GC is told of 4096 extra bytes and Dispose later
  /// removes exactly 4096. A size of zero or less adds nothing.
  /// </summary>
  internal Parameter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        nativeSize = GetMemorySize();
        if (nativeSize > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Parameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Parameter() {
    Dispose(disposing: false);
  }

  public void Dispose() {
    Dispose(disposing: true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes an explicit Dispose with the finalizer. Clearing ownership before the
  /// delete and zeroing the handle afterwards make a second call a no-op, and resetting nativeSize
  /// stops pressure from being removed twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Parameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public Parameter() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Parameter(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal ParameterType GetObjectType() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Parameter_GetObjectType(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (ParameterType)ret;
  }

  public bool IsEqual(Parameter value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Parameter_IsEqual(swigCPtr, Parameter.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Parameter_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Parameter_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Parameter_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
