namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Managed list over a native list of paragraphs; every member forwards to the native engine, and this
/// object only holds the handle.
/// </summary>
public class ParagraphsCollection : IDisposable, IEnumerable<Paragraph> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal object owner;

  internal ParagraphsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ParagraphsCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ParagraphsCollection() {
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
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_ParagraphsCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      int ret = (int)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ParagraphsCollection_size(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public Paragraph this[int index] {
    get {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ParagraphsCollection_getitem(swigCPtr, index);
      Paragraph ret = (cPtr == IntPtr.Zero) ? null : new Paragraph(cPtr, false);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  IEnumerator<Paragraph> IEnumerable<Paragraph>.GetEnumerator() {
    return GetEnumerator();
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  /// <summary>
  /// Reads the elements through the indexer; Count is read on each step.
  /// </summary>
  public IEnumerator<Paragraph> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
}

}
