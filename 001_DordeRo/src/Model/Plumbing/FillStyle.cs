/*
 * Holds a handle to a native fill style and exposes equality, a native hash code, the memory size
 * and the fill type through native calls. The constructor can report the native size to the GC as
 * memory pressure. Dispose, or the finalizer, frees the native object when it is owned and then
 * withdraws that pressure.
 */
using System;
using System.Runtime.InteropServices;
using DordeRo.Interop;
using DordeRo.Model.Plumbing;

namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;

public class FillStyle : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  private int nativeSize = 0;

  /// <summary>
  /// Memory pressure is added only for a nonzero pointer, when calcMemSize is set and GetMemorySize
  /// reports a positive size.
  /// </summary>
  internal FillStyle(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
    {
      if (calcMemSize)
      {
        if ((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(FillStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FillStyle() {
    // The finalizer takes the same path as Dispose, so an owned native fill style is freed even if
    // Dispose is never called.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Clearing the ownership flag and zeroing the handle make a repeated Dispose skip the native
      // delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_FillStyle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Pressure is removed only if it was added, and nativeSize is then reset so a repeated
      // Dispose removes nothing.
      if(nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public bool IsEqual(FillStyle value) {
    // The comparison is made on the native side; a null value is passed as a zero handle.
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_FillStyle_IsEqual(swigCPtr, FillStyle.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_FillStyle_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_FillStyle_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    // This call does not update nativeSize, so Dispose removes the amount recorded at
    // construction.
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_FillStyle_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public FillStyleType FillType { 
    get { 
      // The native integer is cast to FillStyleType; the cast succeeds even for a value with no
      // named member.
      FillStyleType ret = (FillStyleType)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_FillStyle_FillType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

}

}
