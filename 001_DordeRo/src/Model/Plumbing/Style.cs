/*
 * Wraps a native style and gives it value equality. ==, != and both Equals overloads defer to the
 * native IsEqual, and GetHashCode uses the native hash, so wrappers of equal native styles compare
 * equal and hash alike. The constructor reports the native object's size to the garbage collector.
 * Dispose removes that same amount after releasing an owned native object.
 */
namespace DordeRo.Model.Plumbing {
using System;
using System.Runtime.InteropServices;

/** <summary>Style is a definition of a style.</summary>*/
public class Style : IEquatable<Style>, IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  /// <summary>
  /// Bytes passed to AddMemoryPressure. They are kept so that Dispose removes exactly that amount.
  /// </summary>
  private int nativeSize = 0;
  /// <summary>
  /// Cached native hash. A value of 0 means not yet computed, so a style whose native hash is 0 is
  /// asked again on every call.
  /// </summary>
  private int hashCode = 0;

  internal Style(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    // Skips sizing for a null pointer, or when calcMemSize is false. nativeSize then stays 0 and
    // Dispose removes nothing.
    if(IntPtr.Zero != cPtr)
      if(calcMemSize)
      if((nativeSize = GetMemorySize()) > 0)
        GC.AddMemoryPressure(nativeSize);

  }

  internal static HandleRef getCPtr(Style obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Style() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Style(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  internal StyleType GetObjectType() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Style_GetObjectType(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (StyleType)ret;
  }

  #region IEquatable implementation
  
  public bool Equals(Style other) {
    if (other == null)
      return false;

    if (object.ReferenceEquals(this, other))
      return true;
    
    // This does not loop back into Equals: operator== compares through the native IsEqual.
    return this == other;
  }
  
  public override bool Equals(object obj) {
    if (obj == null)
      return false;
    if (object.ReferenceEquals(this, obj))
      return true;
    // Requires an exact runtime type match, so an instance of a derived type never equals a
    // base-type instance through this overload.
    if (obj.GetType() != this.GetType()) {
      return false;
    }
    return Equals((Style)obj);
  }
  
  /// <abstract>
  /// Override HashCode
  /// to provide a proper Hashtable support.
  /// </abstract>
  public override int GetHashCode() {
    if(hashCode == 0)
      hashCode = GetNativeHashCode();
    return hashCode;
  }

  public static bool operator==(Style obj1, Style obj2)
  {
    // The object casts compare references and avoid calling this operator recursively.
    if ((object)obj1 == null)
      return (object)obj2 == null;
    if ((object)obj2 == null)
      return false;
    return obj1.IsEqual(obj2);
  }
  
  public static bool operator!=(Style obj1, Style obj2) {
    return !(obj1 == obj2);
  }

  #endregion

  private bool IsEqual(Style value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Style_IsEqual(swigCPtr, Style.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Style_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Style_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Style_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
