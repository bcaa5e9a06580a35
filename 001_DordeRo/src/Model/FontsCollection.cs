/*
 * Wraps a native fonts collection as a SolidCollection: the base class gets an upcast pointer
 * while this class keeps its own handle, ownership flag and reported size. Disposal frees the
 * derived native object, then lets the base release its part, then withdraws the pressure added at
 * construction.
 */
namespace DordeRo.Model {

using System;
using System.Runtime.InteropServices;

/// <summary> Represents <see cref="DordeRo.Model.Plumbing.SolidCollection"/> with <see cref="DordeRo.Model.Plumbing.SolidFont"/></summary>
public class FontsCollection : DordeRo.Model.Plumbing.SolidCollection {
  private HandleRef swigCPtr;
  
  private bool swigCMemOwnDerived;
  private int nativeSize;
  
  /// <summary>
  /// The base is built with calcMemSize false so the native size is reported to the GC only once,
  /// by this class.
  /// </summary>
  internal FontsCollection(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_FontsCollection_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr) {
      if(calcMemSize) {
        if((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(FontsCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Owned objects are deleted once, and the handle is zeroed either way so a second Dispose
      // skips this step.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_FontsCollection(swigCPtr);
        }
       swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if(nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  internal static FontsCollection DynamicCast(DordeRo.Model.Plumbing.SolidObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_FontsCollection_DynamicCast(DordeRo.Model.Plumbing.SolidObject.getCPtr(value));
    // A zero pointer from the native cast gives null, while a non-zero one becomes a new owning
    // wrapper.
    FontsCollection ret = (cPtr == IntPtr.Zero) ? null : new FontsCollection(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
