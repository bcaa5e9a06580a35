namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Managed list over a native list of the runs of a paragraph; every member forwards to the native engine, and this
/// object only holds the handle.
/// </summary>
public class RunsCollection : IDisposable, IEnumerable<Run> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal object owner;

  internal RunsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RunsCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RunsCollection() {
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
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_RunsCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      int ret = (int)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RunsCollection_size(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public Run this[int index] {
    get {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_RunsCollection_getitem(swigCPtr, index);
      Run ret = (cPtr == IntPtr.Zero) ? null : new Run(cPtr, false);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  IEnumerator<Run> IEnumerable<Run>.GetEnumerator() {
    return GetEnumerator();
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  /// <summary>
  /// Reads the elements through the indexer; Count is read on each step.
  /// </summary>
  public IEnumerator<Run> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }
}

}
