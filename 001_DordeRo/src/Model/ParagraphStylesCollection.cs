/*
 * Gives managed access to a native paragraph styles collection through two handles: the
 * SolidCollection base holds an upcast pointer, and this class holds the derived pointer. Whoever
 * builds the wrapper decides whether the derived pointer is deleted on disposal. The finalizer and
 * an explicit Dispose call go through the same code path.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model
{
	public class ParagraphStylesCollection : DordeRo.Model.Plumbing.SolidCollection {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal ParagraphStylesCollection(global::System.IntPtr cPtr, bool cMemoryOwn) : base(DordeRoNativePINVOKE.DordeRo_Model_ParagraphStylesCollection_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ParagraphStylesCollection obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ParagraphStylesCollection() {
    Dispose();
  }

  /// <summary>
  /// The lock serialises callers. Clearing the ownership flag and zeroing swigCPtr make a second
  /// call skip the delete. base.Dispose always runs last to release the upcast pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_ParagraphStylesCollection(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// When the native cast gives zero, the result is null instead of a wrapper around a null
  /// pointer.
  /// </summary>
  internal static ParagraphStylesCollection DynamicCast(DordeRo.Model.Plumbing.SolidObject value) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_ParagraphStylesCollection_DynamicCast(DordeRo.Model.Plumbing.SolidObject.getCPtr(value));
    ParagraphStylesCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new ParagraphStylesCollection(cPtr, true);
    return ret;
  }
}
}
