/*
 * Wraps a native header/footer block collection and exposes its page-numbering settings as
 * read-only properties. The constructor records whether this wrapper owns the native object and
 * reports the object's native size to the garbage collector. Dispose undoes both steps, and
 * deletes the native object only when this wrapper owns it. Each property reads its value straight
 * from native code and rethrows any error the native side left pending.
 */
namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;

public class HeaderFooterBlockCollection : SolidCollection {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  internal
  HeaderFooterBlockCollection(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_HeaderFooterBlockCollection_SWIGSmartPtrUpcast(cPtr), true, false) {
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
  
  internal static HandleRef getCPtr(HeaderFooterBlockCollection obj) {
    // A null wrapper maps to a zero handle, so a native call receives a null pointer rather than
    // throwing here.
    return (obj == null)?new HandleRef(null, IntPtr.Zero):obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the delete, so a repeated Dispose cannot delete the native
          // object twice.
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_HeaderFooterBlockCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (this.nativeSize > 0) {
        // This removes exactly what the constructor added: 4096 added means 4096 removed. Zeroing
        // the field stops a second call from removing it again.
        GC.RemoveMemoryPressure(nativeSize);
        this.nativeSize = 0;
      }
    }
  }

  new internal static HeaderFooterBlockCollection DynamicCast(DordeRo.Model.Plumbing.SolidObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_HeaderFooterBlockCollection_DynamicCast(SolidObject.getCPtr(value));
    HeaderFooterBlockCollection ret = (cPtr == IntPtr.Zero) ? null : new HeaderFooterBlockCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int PageNumberStartValue {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_HeaderFooterBlockCollection_PageNumberStartValue_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PageNumberFormat PageNumberFormat {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_HeaderFooterBlockCollection_PageNumberFormat_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      // The native int is cast as it is; a value with no named member still converts without
      // error.
      return (PageNumberFormat)ret;
    } 
  }

}

}
