/*
 * Wraps a native list of selected areas, using the same handle, ownership, memory-pressure and
 * pending-exception pattern as the single-area wrapper. Items are read through a
 * SelectedAreasCollection, which is built from the native list on first use and then cached. The
 * indexer and both enumerators go through that cached collection. Add appends a native area and
 * then re-measures the native size, so the pressure reported to the GC follows the list's growth.
 * Equality, hashing, text form and parsing are handled by native functions.
 */
namespace DordeRo.Converters.Plumbing {
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

public class SelectedAreas : IEquatable<SelectedAreas>, IEnumerable, IEnumerable<SelectedArea>, IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  int nativeSize;
  /// <summary>
  /// Created lazily; once set, every later call reuses it.
  /// </summary>
  SelectedAreasCollection childrenCollection;
  int hashCode;

  /// <summary>
  /// Pressure is added only for a non-zero pointer when calcMemSize is true and the native size is
  /// positive.
  /// </summary>
  internal SelectedAreas(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize && (nativeSize = GetMemorySize()) > 0)
        GC.AddMemoryPressure(nativeSize);
    }
  }

  internal static HandleRef getCPtr(SelectedAreas obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SelectedAreas() {
    Dispose(false);
  }

  /// <summary>
  /// Releases memory used by this instance.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked against a concurrent finalizer; a second call finds a zero handle and zero size and
  /// does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_Plumbing_SelectedAreas(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public SelectedAreas() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_SelectedAreas(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both enumerators walk the cached collection, so the first enumeration also creates it.
  /// </summary>
  IEnumerator<SelectedArea> IEnumerable<SelectedArea>.GetEnumerator() {
    return GetSelectedAreas().GetEnumerator();
  }
  IEnumerator IEnumerable.GetEnumerator() {
    return GetSelectedAreas().GetEnumerator();
  }

  public SelectedArea this[int index]  {
    // Index range checking is left to the collection.
    get => GetSelectedAreas()[index];
  }

  /// <summary>
  /// Built on the first call and stored; owner is set to this list so the collection refers back to
  /// the wrapper that holds the native memory.
  /// </summary>
  public SelectedAreasCollection GetSelectedAreas() {
    if (childrenCollection == null) {
      childrenCollection = Native_GetSelectedAreas();
      childrenCollection.owner = this;
    }
    return childrenCollection;
  }

  SelectedAreasCollection Native_GetSelectedAreas() {
    // false is passed as the ownership flag, so the collection wrapper is created as a non-owner
    // of the native memory.
    SelectedAreasCollection ret = new SelectedAreasCollection(DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreas_GetSelectedAreas(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreas_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(SelectedArea value) {
    // A null value passes a zero pointer to the native Add.
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreas_Add(swigCPtr, Plumbing.SelectedArea.getCPtr(value));
    // Replaces the old pressure with the new size: growing from 64 to 96 bytes removes 64 and then
    // adds 96.
    if (nativeSize > 0)
      GC.RemoveMemoryPressure(nativeSize);
    if ((nativeSize = GetMemorySize()) > 0)
      GC.AddMemoryPressure(nativeSize);
    // The pending exception from Add is checked only after the size has been re-measured.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static SelectedAreas Parse(string content) {
    // Returns null when the native parser gives a zero pointer; otherwise the new list is owned
    // and reports its size.
    SelectedAreas ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreas_Parse(content) switch { var ptr => ptr == IntPtr.Zero ? null : new SelectedAreas(ptr, true) };
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Equals(SelectedAreas other) {
    if (other is null)
      return false;
    if (ReferenceEquals(this, other))
      return true;
    // Delegates to operator ==, which compares contents through native IsEqual.
    return this == other;
  }

  public override bool Equals(object obj) {
    if (obj is null)
      return false;
    if (ReferenceEquals(this, obj))
      return true;
    // Requires the exact runtime type, so derived instances never compare equal here.
    if (obj.GetType() != GetType())
      return false;
    return Equals((SelectedAreas)obj);
  }

  public override int GetHashCode() {
    // Cached after the first non-zero result; Add does not reset it, and a native hash of 0 is
    // fetched again on each call.
    if (hashCode == 0)
      hashCode = GetNativeHashCode();
    return hashCode;
  }

  public static bool operator ==(SelectedAreas obj1, SelectedAreas obj2) {
    if (obj1 is null)
      return obj2 is null;
    if (obj2 is null)
      return false;
    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(SelectedAreas obj1, SelectedAreas obj2) {
    return !(obj1 == obj2);
  }

  bool IsEqual(SelectedAreas value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreas_IsEqual(swigCPtr, SelectedAreas.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreas_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreas_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreas_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
      throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from the native list on each access, not from the cached collection.
  /// </summary>
  public int Count {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreas_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}
}
