namespace DordeRo.Model.Pdf.Pages {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Managed list over a native list of page selections; every member forwards to the native engine, and this
/// object only holds the handle.
/// </summary>
public class PageSelectionsCollection : IDisposable, IEnumerable<PageSelection> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal object owner;

  internal PageSelectionsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PageSelectionsCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PageSelectionsCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_PageSelectionsCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PageSelectionsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_PageSelectionsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int Count {
    get {
      int ret = (int)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PageSelectionsCollection_size(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public PageSelection this[int index] {
    get {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PageSelectionsCollection_getitem(swigCPtr, index);
      PageSelection ret = (cPtr == IntPtr.Zero) ? null : new PageSelection(cPtr, false);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public void Add(PageSelection x) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PageSelectionsCollection_Add(swigCPtr, PageSelection.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PageSelectionsCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  IEnumerator<PageSelection> IEnumerable<PageSelection>.GetEnumerator() {
    return GetEnumerator();
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  /// <summary>
  /// Reads the elements through the indexer; Count is read on each step.
  /// </summary>
  public IEnumerator<PageSelection> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
}

}
