/*
 * Wraps a native layout document, either created here and owned or received from native code, and
 * exposes its layout objects. The object collection is fetched once, cached and marked with this
 * document as its owner, and enumeration and indexing use that cache. FindLayoutObject passes an
 * int to the native side and turns the result into a managed object without taking ownership.
 * Disposal, memory pressure, equality and hashing follow the same pattern as the other layout
 * wrappers: native calls decide the result, and pending native exceptions are rethrown.
 */
namespace DordeRo.Model.Layout {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class LayoutDocument : IEquatable<LayoutDocument>, IEnumerable, IEnumerable<LayoutObject>, IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  /// <summary>
  /// Bytes registered with the GC at construction and removed once in Dispose; zero means none is
  /// outstanding.
  /// </summary>
  private int nativeSize;
  private LayoutObjectsCollection childrenCollection;

  internal LayoutDocument(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if( IntPtr.Zero != cPtr ) {
      if( calcMemSize ) {
        // Pressure is added only when the native size is positive.
        if( ( nativeSize = GetMemorySize() ) > 0 ) {
          System.GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(LayoutDocument obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LayoutDocument() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locked so concurrent finalization and Dispose cannot both delete; the ownership flag is
    // cleared before the delete call.
    lock( this ) {
      if( swigCPtr.Handle != IntPtr.Zero ) {
        if( swigCMemOwnBase ) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutDocument(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if( nativeSize > 0 ) {
        System.GC.RemoveMemoryPressure(nativeSize);
        // Zeroing nativeSize prevents a second Dispose from removing the pressure again.
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// The public constructor always owns its new native document, so disposing it deletes the native
  /// object.
  /// </summary>
  public LayoutDocument() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Layout_LayoutDocument(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  IEnumerator<LayoutObject> IEnumerable<LayoutObject>.GetEnumerator() {
    return GetLayoutObjects().GetEnumerator();
  }
  IEnumerator IEnumerable.GetEnumerator() {
    return GetLayoutObjects().GetEnumerator();
  }

  public LayoutObject this[int index]  {
    get {
      return GetLayoutObjects()[index];
    }
  }

  public LayoutObjectsCollection GetLayoutObjects() {
    if( childrenCollection == null ) {
      childrenCollection=Native_GetLayoutObjects();
      // The back reference keeps the document reachable for as long as the cached collection is in
      // use.
      childrenCollection.owner=this;
    }
    return childrenCollection;
  }

  private LayoutObjectsCollection Native_GetLayoutObjects() {
    // Not owned by the wrapper, so disposing the collection leaves the document's native objects
    // in place.
    LayoutObjectsCollection ret = new LayoutObjectsCollection(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutDocument_GetLayoutObjects(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LayoutObject FindLayoutObject(int val) {
    // The native result goes to makeLayoutObject with the ownership flag false, so this wrapper is
    // not marked as the owner.
    LayoutObject ret = DordeRoNativePINVOKE.makeLayoutObject(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutDocument_FindLayoutObject(swigCPtr, val), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Zero means not yet computed; a native hash of zero is therefore requested again on every call.
  /// </summary>
  private int hashCode = 0;

    public bool Equals(LayoutDocument other) {
      if( other == null ) {
        return false;
      }
      if( (object)this == other ) {
        return true;
      }
      // Delegates to the overloaded operator, which asks the native IsEqual, so separate wrappers
      // of equal native documents compare equal.
      if ( this == other) {
        return true;
      }

        return false;
    }

    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        if( (object)this == obj ) {
          return true;
        }
        // Objects of a different runtime type, including subclasses, are never equal.
        if (obj.GetType() != GetType()) {
            return false;
        }
        return Equals((LayoutDocument) obj);
    }

    public override int GetHashCode() {
      if( hashCode == 0 ) {
        hashCode=GetNativeHashCode();
      }
      return hashCode;
    }

    public static bool operator ==(LayoutDocument obj1, LayoutDocument obj2) {
      if((object)obj1==null) {
        return (object)obj2==null;
      }
      if((object)obj2==null) {
        return false;
      }
      // Null cases are settled above, so the native comparison only ever sees two non-null
      // wrappers.
      return obj1.IsEqual(obj2);
    }

    public static bool operator !=(LayoutDocument obj1, LayoutDocument obj2) {
      return !(obj1 == obj2);
    }

    private bool IsEqual(LayoutDocument value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutDocument_IsEqual(swigCPtr, LayoutDocument.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutDocument_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize()  {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutDocument_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged()  {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutDocument_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int Count {
    get {
      // Read from the native document on each access and not from the cached collection.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutDocument_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}

}
