namespace DordeRo {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Managed list over a native array of page numbers; every member forwards to the native engine, and this
/// object only holds the handle.
/// </summary>
public class PagesArray : IDisposable, IEnumerable<int> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal object owner;

  internal PagesArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PagesArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PagesArray() {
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
          DordeRoNativePINVOKE.delete_DordeRo_PagesArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PagesArray() : this(DordeRoNativePINVOKE.new_DordeRo_PagesArray__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static implicit operator int[](PagesArray inVal) {
    int[] outVal = new int[inVal.Count];
    for (int i = 0; i < outVal.Length; i++)
      outVal[i] = inVal[i];
    return outVal;
  }

  public int Count {
    get {
      int ret = (int)DordeRoNativePINVOKE.DordeRo_PagesArray_size(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public int this[int index] {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_PagesArray_getitem(swigCPtr, index);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    set {
      DordeRoNativePINVOKE.DordeRo_PagesArray_setitem(swigCPtr, index, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public void Add(int x) {
    DordeRoNativePINVOKE.DordeRo_PagesArray_Add(swigCPtr, x);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  IEnumerator<int> IEnumerable<int>.GetEnumerator() {
    return GetEnumerator();
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  /// <summary>
  /// Reads the elements through the indexer; Count is read on each step.
  /// </summary>
  public IEnumerator<int> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
}

}
