/*
 * Serves as the managed root for native model objects. It holds the native handle, frees it on
 * Dispose or finalization, and reports the object's native size to the garbage collector. It
 * forwards identity, equality, hashing and by-name member reads to the native library. Derived
 * wrappers pass it an upcast pointer and call base.Dispose after releasing their own handle. Every
 * native call is followed by a check that rethrows any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model.Plumbing {
public class SolidObject: IEquatable<SolidObject>, IDisposable {
  /// <summary>
  /// When calcMemSize is true and cPtr is non-zero, the size from GetMemorySize is added as GC
  /// pressure and stored in nativeSize. Dispose can then remove exactly that amount.
  /// </summary>
  internal SolidObject(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr) { 
      if(calcMemSize) {
        if((nativeSize = GetMemorySize()) > 0) GC.AddMemoryPressure(nativeSize); 
      }
    }
  }
  
  internal static HandleRef getCPtr(SolidObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was not called, since Dispose() suppresses finalization. It passes
  /// false, but the cleanup path is the same.
  /// </summary>
  ~SolidObject() {
    Dispose(false);
  }

  public virtual void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Safe to call more than once: the owned flag and the handle are cleared under the lock. A
  /// second call therefore neither deletes the native object again nor removes pressure twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_SolidObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }
  
  /// <summary>
  /// Reads a member by name from the native object. The overloads that take an index pass it to the
  /// native call as well.
  /// </summary>
  internal int GetIntegralMember(string name) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_GetIntegralMember__SWIG_0(swigCPtr, name);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal double GetDoubleMember(string name) {
    double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_GetDoubleMember__SWIG_0(swigCPtr, name);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetIntegralMember(string name, int index) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_GetIntegralMember__SWIG_1(swigCPtr, name, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal double GetDoubleMember(string name, int index) {
    double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_GetDoubleMember__SWIG_1(swigCPtr, name, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal string GetStringMember(string name) {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_GetStringMember__SWIG_0(swigCPtr, name);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal string GetStringMember(string name, int index) {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_GetStringMember__SWIG_1(swigCPtr, name, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntPtr GetRef() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_GetRef(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntPtr GetParentRef() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_GetParentRef(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_GetID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SolidObjectType GetObjectType() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_GetObjectType(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (SolidObjectType)ret;
  }

  /// <summary>
  /// Delegates to operator==, which compares on the native side. Two distinct wrappers can
  /// therefore be equal when the native IsEqual says so.
  /// </summary>
  public bool Equals(SolidObject other) {
    if(other == null)
      return false;
    if(ReferenceEquals(this, other))
      return true;
    return this == other;
  }

  /// <summary>
  /// Requires the exact same runtime type. A SolidObject and a Shape are never equal through this
  /// overload, even where Equals(SolidObject) or == would return true.
  /// </summary>
  public override bool Equals(object obj) {
    if(obj == null)
      return false;
    if(ReferenceEquals(this, obj))
      return true;
    if(obj.GetType() != GetType())
      return false;
    return Equals((SolidObject)obj);
  }

  /// <summary>
  /// Caches the native hash in hashCode and treats 0 as not yet computed. If the native hash is
  /// itself 0, it is fetched again on every call.
  /// </summary>
  public override int GetHashCode() {
    if (hashCode == 0)
      hashCode = GetNativeHashCode();
    return hashCode;
  }

  /// <summary>
  /// Two nulls are equal, and a null never equals a non-null. Only when both sides are present does
  /// the comparison go to native code.
  /// </summary>
  public static bool operator==(SolidObject obj1, SolidObject obj2) {
    if(ReferenceEquals(obj1, null))
      return ReferenceEquals(obj2, null);
    if(ReferenceEquals(obj2, null))
      return false;
    return obj1.IsEqual(obj2);
  }

  public static bool operator!=(SolidObject obj1, SolidObject obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(SolidObject value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_IsEqual(swigCPtr, SolidObject.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObject_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  private int nativeSize;
  /// <summary>
  /// Zero means no hash has been cached yet.
  /// </summary>
  private int hashCode;
}

}
