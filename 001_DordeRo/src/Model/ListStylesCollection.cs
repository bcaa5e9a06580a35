/*
 * Wraps a native list styles collection on top of the SolidCollection wrapper, and keeps a second
 * handle of its own for this derived type. The base receives an upcast pointer and always owns it.
 * This class deletes its own pointer only when it was created as owner. Dispose releases the
 * derived pointer first, then the base one.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model
{
	public class ListStylesCollection : DordeRo.Model.Plumbing.SolidCollection {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// cMemoryOwn sets only swigCMemOwnDerived; the base is passed true for the upcast pointer
  /// whatever the caller says.
  /// </summary>
  internal ListStylesCollection(global::System.IntPtr cPtr, bool cMemoryOwn) : base(DordeRoNativePINVOKE.DordeRo_Model_ListStylesCollection_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ListStylesCollection obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ListStylesCollection() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_ListStylesCollection(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// A zero native result means value is not this type, so the result is null; otherwise the new
  /// wrapper owns its pointer.
  /// </summary>
  internal static ListStylesCollection DynamicCast(DordeRo.Model.Plumbing.SolidObject value) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_ListStylesCollection_DynamicCast(DordeRo.Model.Plumbing.SolidObject.getCPtr(value));
    ListStylesCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new ListStylesCollection(cPtr, true);
    return ret;
  }
}
}
