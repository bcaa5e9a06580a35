namespace DordeRo.Model {

using System;
using System.Runtime.InteropServices;
using DordeRo.Model.Plumbing;
using DordeRo;


/// <summary>
/// <para>List collection.</para>
/// <para>Represents a collection of lists in the DocX document. The collection contains own lists (instances placed into the logical document part) only.</para>
/// </summary>

public class ListCollection : SolidCollection {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base constructor receives the upcast pointer and always owns it, independently of cPtr.
  /// The ownership of cPtr itself is tracked in swigCMemOwnDerived.
  /// </summary>
  internal ListCollection(IntPtr cPtr, bool cMemoryOwn) : base(DordeRoNativePINVOKE.DordeRo_Model_ListCollection_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ListCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ListCollection() {
    Dispose();
  }

  /// <summary>
  /// <para>The object cleanup method.</para>
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_ListCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The derived handle is released first, then base.Dispose releases the upcast pointer, both
      // under the same lock.
      base.Dispose();
    }
  }

  /// <summary>
  /// <para>The cast method.</para>
  /// </summary>
  /// <param name="value">The object pointer.</param>
  /// <returns>The wrapper.</returns>

  internal static ListCollection DynamicCast(SolidObject value) {
    IntPtr tmp__ret = DordeRoNativePINVOKE.DordeRo_Model_ListCollection_DynamicCast(SolidObject.getCPtr(value));
    // A zero pointer yields null instead of a wrapper. Any non-zero pointer is owned by the new
    // wrapper and deleted on Dispose.
    ListCollection ret = (tmp__ret == IntPtr.Zero) ? null : new ListCollection(tmp__ret, true);
    return ret;
  }
}

}
