/*
 * Wraps a native collection of solid objects and presents it as an enumerable, indexable list of
 * SolidObject. Indexing and enumeration both go through one SolidObjectsCollection, fetched from
 * native code on first use and then cached. Count asks the native side on every read.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace DordeRo.Model.Plumbing {

public class SolidCollection : SolidObject, IEnumerable, IEnumerable<SolidObject> {
  /// <summary>
  /// Uses the same two-handle pattern as Shape: the base owns the upcast pointer, and only this
  /// layer adds memory pressure.
  /// </summary>
  internal SolidCollection(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidCollection_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr) { 
      if(calcMemSize) {
        if((nativeSize = GetMemorySize()) > 0) GC.AddMemoryPressure(nativeSize); 
      }
    }
  }
  
  internal static HandleRef getCPtr(SolidCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_SolidCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  IEnumerator<SolidObject> IEnumerable<SolidObject>.GetEnumerator() { 
    return GetSolidObjects().GetEnumerator(); 
  }

  IEnumerator IEnumerable.GetEnumerator() { 
    return GetSolidObjects().GetEnumerator(); 
  }

  /// <summary>
  /// Both get and set go through the cached children collection, so the first index access triggers
  /// the native fetch.
  /// </summary>
  public SolidObject this[int index] {
    get {
      return GetSolidObjects()[index];
    }
    set {
      GetSolidObjects()[index] = value;
    }
  }

  private SolidObjectsCollection childrenCollection;

  /// <summary>
  /// Fetches the children lazily, once, and sets this collection as their owner. Later calls return
  /// the same instance without another native fetch.
  /// </summary>
  public SolidObjectsCollection GetSolidObjects() {
    if (childrenCollection == null)
    {
      childrenCollection = Native_GetSolidObjects();
      childrenCollection.owner = this;
    }
    return childrenCollection;
  }

  /// <summary>
  /// After the fetch, the native size is measured again and the GC pressure is swapped to match.
  /// For example, with nativeSize 400 and a new GetMemorySize of 1000, 400 is removed and 1000
  /// added, leaving nativeSize at 1000.
  /// </summary>
  private SolidObjectsCollection Native_GetSolidObjects() {
    SolidObjectsCollection ret = new SolidObjectsCollection(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidCollection_GetSolidObjects(swigCPtr), false);
    if (nativeSize > 0) GC.RemoveMemoryPressure(nativeSize);
    if((nativeSize = GetMemorySize()) > 0) GC.AddMemoryPressure(nativeSize);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static SolidCollection DynamicCast(SolidObject value) {
    SolidCollection ret = DordeRoNativePINVOKE.makeSolidCollection(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidCollection_DynamicCast(SolidObject.getCPtr(value)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Count {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidCollection_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  private int nativeSize;
}

}
