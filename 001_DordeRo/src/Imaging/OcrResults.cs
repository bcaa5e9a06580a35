namespace DordeRo.Imaging {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;


///OcrResults hold results of OCR operation as list of regions that came from a single OCR run.
public class OcrResults : IEquatable<OcrResults>, IEnumerable<IOcrRegion>, IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  private int nativeSize;
  IOcrRegionsCollection childrenCollection;
  int hashCode;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. calcMemSize false skips the
  /// memory pressure accounting, and a zero pointer never adds any.
  /// </summary>
  internal OcrResults(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        // Count the size of native memory used by the instance inside unmanaged memory. 
        // The finalizer will deallocate the native memory when instance is no longer 
        //  in use and will release this pressure. 
        if ((nativeSize = GetMemorySize()) > 0) {
          // The size is kept in nativeSize so that Dispose removes exactly the amount added here.
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(OcrResults obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer instead of
    // failing on the field access.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OcrResults() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // Ownership is cleared before the delete and the handle is zeroed after it, so a second
          // Dispose or the finalizer never deletes twice.
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Imaging_OcrResults(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Pressure is removed whether or not this instance owned the memory, which mirrors the add
      // in the constructor. Zeroing nativeSize keeps it from being removed twice.
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  internal OcrResults(IntPtr engine, IntPtr results, IOcrRegionsCollection list) : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_OcrResults(engine, results, IOcrRegionsCollection.getCPtr(list)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  IEnumerator<IOcrRegion> IEnumerable<IOcrRegion>.GetEnumerator() {
    return this.GetOcrResults().GetEnumerator();
  }
  IEnumerator IEnumerable.GetEnumerator() {
    return this.GetOcrResults().GetEnumerator();
  }

  /// Get the item at index but does not exists outside of iteration. Do not use this method directly.
  public IOcrRegion this[int index] {
    get { return GetOcrResults()[index]; }
  }

  public IOcrRegionsCollection GetOcrResults() {
    // The collection is fetched once and cached. It is built with false and does not own its
    // native memory, so owner keeps this instance reachable, and so not finalized, while the
    // collection is in use.
    if(childrenCollection == null)
    {
      childrenCollection = this.Native_GetOcrResults();
      childrenCollection.owner = this;
    }
    return childrenCollection;
  }

  private IOcrRegionsCollection Native_GetOcrResults() {
    IOcrRegionsCollection ret = new IOcrRegionsCollection(DordeRoNativePINVOKE.DordeRo_Imaging_OcrResults_GetOcrResults(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Equals(OcrResults other) {
    if (other == null)
      return false;
    if (ReferenceEquals (this, other))
      return true;

    // Goes through operator ==, which compares native values, not references.
    return this == other;
  }

  /// <summary>
  /// Standard equality check. Uses this override for the IEquatable, thus
  /// removing the boxing done when passing primitive types
  /// </summary>
  public override bool Equals(object obj) {
    if (obj == null)
      return false;

    if (ReferenceEquals (this, obj))
      return true;

    // Requires the exact same runtime type, so a derived instance never equals a base one here,
    // even with equal native values.
    if (obj.GetType () != GetType ())
      return false;

    return Equals ((OcrResults)obj); // use Equals method above
  }

  public override int GetHashCode() {
    // Zero marks the hash as not yet computed, so a native hash of 0 is fetched again on every
    // call.
    if (hashCode == 0)
      hashCode = GetNativeHashCode();
    return hashCode;
  }

  public static bool operator ==(OcrResults obj1, OcrResults obj2) {
    // if both are null, or both are same instance, return true.
    if (ReferenceEquals(obj1, null))
      return ReferenceEquals(obj2, null);

    if (ReferenceEquals(obj2, null))
      return false;

    return obj1.IsEqual(obj2); // equal if values of all fields are identical
  }

  public static bool operator !=(OcrResults obj1, OcrResults obj2) {
    // use == above
    return !(obj1 == obj2);
  }

  private bool IsEqual(OcrResults value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrResults_IsEqual(swigCPtr, OcrResults.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrResults_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrResults_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrResults_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int Count {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrResults_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}
}
