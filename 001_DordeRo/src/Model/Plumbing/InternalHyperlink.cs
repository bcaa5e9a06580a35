/*
 * Wraps a native hyperlink that points inside the document. It exposes the target bookmark and an
 * integer annotation id on top of the Hyperlink base. Both are read from native code on each
 * access, with no caching. Dispose clears this level's handle and pressure before the Hyperlink
 * base releases its own.
 */
namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;

public class InternalHyperlink : Hyperlink {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  internal
  InternalHyperlink(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_InternalHyperlink_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((this.nativeSize = this.GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }
  
  internal static HandleRef getCPtr(InternalHyperlink obj) {
    return (obj == null)?new HandleRef(null, IntPtr.Zero):obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_InternalHyperlink(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (this.nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        this.nativeSize = 0;
      }
    }
  }

  public Bookmark Bookmark {
    get {
      // Each read creates a new owning Bookmark wrapper, or null when the native side has none.
      return GetBookmark();
    } 
  }

  private Bookmark GetBookmark() {
    IntPtr pRet = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_InternalHyperlink_GetBookmark(swigCPtr);
    Bookmark ret = (pRet == IntPtr.Zero) ? null : new Bookmark(pRet, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAnnotID() {
    // The id is passed through from native code unchanged.
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_InternalHyperlink_GetAnnotID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new internal static InternalHyperlink DynamicCast(DordeRo.Model.Plumbing.SolidObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_InternalHyperlink_DynamicCast(SolidObject.getCPtr(value));
    InternalHyperlink ret = (cPtr == IntPtr.Zero) ? null : new InternalHyperlink(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // The result is null when the object is not an internal hyperlink.
    return ret;
  }

}

}
