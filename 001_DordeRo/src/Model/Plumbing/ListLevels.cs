/*
 * Wraps a native set of list levels, each described by a ListStyle. A single level can be fetched
 * by number through GetListStyle, which returns a new wrapper each time. Enumeration and the
 * indexer instead go through a ListStylesCollection, fetched once and cached in
 * childrenCollection. Count comes from native code on every read. Dispose deletes the native
 * object when owned, then lets the StyleTemplate base release its own part.
 */
namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class ListLevels : StyleTemplate, global::System.Collections.IEnumerable
    , global::System.Collections.Generic.IEnumerable<ListStyle>
 {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;
  /// <summary>
  /// Null until GetListStyles is first called; after that, the same collection is returned each
  /// time.
  /// </summary>
  private ListStylesCollection childrenCollection;

  internal
  ListLevels(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListLevels_SWIGSmartPtrUpcast(cPtr), true, false) {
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
  
  internal static HandleRef getCPtr(ListLevels obj) {
    return (obj == null)?new HandleRef(null, IntPtr.Zero):obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_ListLevels(swigCPtr);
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

  public ListStyle GetListStyle(int level) {
    // The level number goes to native code unchecked. A zero pointer back gives null, and anything
    // else gives a new owning ListStyle.
    IntPtr pRet = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListLevels_GetListStyle(swigCPtr, level);
    ListStyle ret = (pRet == IntPtr.Zero) ? null : new ListStyle(pRet, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  global::System.Collections.Generic.IEnumerator<ListStyle> global::System.Collections.Generic.IEnumerable<ListStyle>.GetEnumerator() {
    // Both enumerators iterate the cached collection, so the first enumeration triggers the native
    // fetch.
    return GetListStyles().GetEnumerator();
  }
  
  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return GetListStyles().GetEnumerator();
  }

  public ListStyle this[int index] { 
    get {
      // This indexes the cached collection rather than calling GetListStyle, so the collection
      // decides out-of-range behaviour.
      return GetListStyles()[index];
    }
  }

  public ListStylesCollection GetListStyles() {
    // Lazy creation means repeated calls share one collection and its owner link back to these
    // levels.
    if (this.childrenCollection == null) {
      this.childrenCollection = Native_GetListStyles();
      this.childrenCollection.owner = this;
    }
    return this.childrenCollection;
  }

  private ListStylesCollection Native_GetListStyles() {
    // The collection is created with false, so disposing it does not delete the native styles.
    ListStylesCollection ret = new ListStylesCollection(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListLevels_GetListStyles(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new internal static ListLevels DynamicCast(DordeRo.Model.Plumbing.SolidObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListLevels_DynamicCast(SolidObject.getCPtr(value));
    // The result is null when the object is not a ListLevels.
    ListLevels ret = (cPtr == IntPtr.Zero) ? null : new ListLevels(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Count {
    get {
      // Read from native code on each access, independent of the cached collection.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListLevels_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
