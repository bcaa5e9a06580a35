/*
 * Wraps a native hyperlink and ties the native object's lifetime and reported memory size to this
 * wrapper. It also offers a native ordering of two hyperlinks and a downcast from SolidObject.
 * Dispose releases the derived handle and memory pressure here, then defers to the base for its
 * own handle.
 */
namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;

public class Hyperlink : SolidObject {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  internal
  Hyperlink(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Hyperlink_SWIGSmartPtrUpcast(cPtr), true, false) {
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
  
  internal static HandleRef getCPtr(Hyperlink obj) {
    return (obj == null)?new HandleRef(null, IntPtr.Zero):obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Hyperlink(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed after this wrapper's handle is cleared, so the native delete above
      // happens first.
      base.Dispose(disposing);
      if (this.nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        this.nativeSize = 0;
      }
    }
  }

  new public static int Compare(Hyperlink first, Hyperlink second) {
    // Either argument may be null, because getCPtr turns it into a zero handle. The sign and size
    // of the result are whatever the native comparison returns.
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Hyperlink_Compare(Hyperlink.getCPtr(first), Hyperlink.getCPtr(second));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new internal static Hyperlink DynamicCast(DordeRo.Model.Plumbing.SolidObject value) {
    // Unlike the other casts in these files, the wrapper is built by makeHyperlink with false
    // instead of by a direct constructor call.
    Hyperlink ret = DordeRoNativePINVOKE.makeHyperlink(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Hyperlink_DynamicCast(SolidObject.getCPtr(value)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
