namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using DordeRo;

/// <summary>
/// <para>The logical container collection.</para>
/// <para>Content container collection represents some kind of collection of containers. Depending on a concrete CDocXContainerCollection implementation, its a DOCX document, a table, a table row, etc.</para>
/// </summary>

public class ContainerCollection : SolidObject, IEnumerable<SolidObject>, IEnumerable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base constructor receives the upcast pointer and always owns it. This class's own pointer
  /// is owned only when cMemoryOwn is true.
  /// </summary>
  internal ContainerCollection(IntPtr cPtr, bool cMemoryOwn) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ContainerCollection_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContainerCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContainerCollection() {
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
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_ContainerCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The derived handle is released before the base releases its upcast pointer; reversing the
      // order would change which native object goes first.
      base.Dispose();
    }
  }

  IEnumerator<SolidObject> IEnumerable<SolidObject>.GetEnumerator() {
    // Each enumeration fetches a new owning SolidObjectsCollection. It is not disposed here, so
    // its native object is released only when the finalizer runs.
    return GetSolidObjects().GetEnumerator();
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetSolidObjects().GetEnumerator();
  }

  /// <summary>
  /// <para>Gets the AE_SolidObject instance contained in the specified position of the collection.</para>
  /// </summary>
  /// <param name="index">Zero based index of the element in the collection.</param>
  /// <returns>The object stored in the collection.</returns>
  /// <exception cref="DordeRo::SFException">A value of an error code. AE_ERR_OUT_OF_RANGE is returned if value of index is invalid.</exception>
  public SolidObject this[int index] {
    get {
      return Get(index);
    }
  }

  private SolidObject Get(int index) {
    IntPtr tmp__ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ContainerCollection_Get(swigCPtr, index);
    // The element wrapper is created with ownership false, so disposing it never deletes the
    // element from the native collection.
    SolidObject ret = DordeRoNativePINVOKE.makeSolidObject(tmp__ret, false);
    // An out-of-range index is reported through this pending exception, after the wrapper has
    // already been made; the wrapper is then discarded.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Gets the read-only solid objects collection.</para>
  /// <para>Retrieves the AE_SolidObject objects collection.</para>
  /// </summary>
  /// <returns>The read-only AE_SolidObject objects collection.</returns>
  /// <exception cref="DordeRo::SFException">A value of an error code.</exception>
  public SolidObjectsCollection GetSolidObjects() {
    SolidObjectsCollection ret = new SolidObjectsCollection(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ContainerCollection_GetSolidObjects(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>The cast method.</para>
  /// </summary>
  /// <param name="value">The object pointer.</param>
  /// <returns>The wrapper.</returns>

  internal static ContainerCollection DynamicCast(SolidObject value) {
    IntPtr tmp__ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ContainerCollection_DynamicCast(SolidObject.getCPtr(value));
    // The result borrows the native object held by value and never deletes it; value must outlive
    // it.
    ContainerCollection ret = DordeRoNativePINVOKE.makeContainerCollection(tmp__ret, false);
    return ret;
  }

  /// <summary>
  /// <para>Gets the number of elements in the collection.</para>
  /// <para>Gets the actual number of elements in the DocX attributes collection.</para>
  /// </summary>
  /// <returns>The number of elements in the collection.</returns>
  /// <exception cref="DordeRo::SFException">A value of an error code.</exception>
  public int Count {
    get {
      // A native failure while counting surfaces as an exception, never as a sentinel count.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ContainerCollection_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}

}
