namespace DordeRo {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Managed list over a native string array; every member forwards to the native engine, and this
/// object only holds the handle.
/// </summary>
public class StringsArray : IDisposable, IEnumerable<string> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal object owner;

  internal StringsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringsArray() {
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
          DordeRoNativePINVOKE.delete_DordeRo_StringsArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public StringsArray() : this(DordeRoNativePINVOKE.new_DordeRo_StringsArray__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int Count {
    get {
      int ret = (int)DordeRoNativePINVOKE.DordeRo_StringsArray_size(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public string this[int index] {
    get {
      string ret = DordeRoNativePINVOKE.DordeRo_StringsArray_getitem(swigCPtr, index);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public void Add(string x) {
    DordeRoNativePINVOKE.DordeRo_StringsArray_Add(swigCPtr, x);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  IEnumerator<string> IEnumerable<string>.GetEnumerator() {
    return GetEnumerator();
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  /// <summary>
  /// Reads the elements through the indexer; Count is read on each step.
  /// </summary>
  public IEnumerator<string> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
}

}
