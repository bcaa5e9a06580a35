/*
 * Wraps a native margins value whose Top, Left, Right and Bottom are each read through a native
 * call. Equality and hashing are delegated to native IsEqual and GetNativeHashCode. The ==
 * operator is the single place that handles nulls, and both Equals overloads route through it. The
 * constructor adds GC memory pressure from the native size, and Dispose removes it after freeing
 * an owned native object.
 */
namespace DordeRo.Model.Plumbing {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public class Margins : IEquatable<Margins>, IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  private int nativeSize = 0;
  private int hashCode = 0;

  /// <summary>
  /// Memory pressure is added only for a non-zero pointer, with calcMemSize true and a positive
  /// native size. nativeSize keeps that amount so Dispose removes exactly what was added.
  /// </summary>
  internal Margins(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0) {
          System.GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(Margins obj) {
    return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
  }

  ~Margins() {
    Dispose(false);
  }

  public void Dispose() {
   Dispose(true);
   System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on the instance. Ownership is cleared before the delete and the handle is
  /// zeroed after it, so repeated calls free nothing twice. Memory pressure is removed once, and
  /// nativeSize is then reset to 0.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Margins(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Margins_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Equals(Margins other) {
    if ((object)other == null)
      return false;
    if ((object)this == other)
      return true;
    // Both sides are non-null here, so == reaches the native IsEqual comparison.
    return this == other;
  }

  public override bool Equals(Object obj) {
    if (obj == null)
      return false;
    if ((object)this == obj)
      return true;

    // Requires an exact runtime type match, so an instance of a derived type never equals a plain
    // Margins.
    if (obj.GetType() != this.GetType())
      return false;

    return Equals((Margins)obj);
  }

  public override int GetHashCode() {
    // The native hash is fetched once and cached. Because 0 also means "not yet computed", a
    // native hash of 0 is requested again on every call.
    if (hashCode == 0) hashCode = GetNativeHashCode();
    return hashCode;
  }

  public static bool operator== (Margins obj1, Margins obj2) {
    // Two nulls are equal, and one null is not. Only two non-null values reach IsEqual.
    if ((object)obj1 == null) {
        return ((object)obj2 == null);
    }
    if ((object)obj2 == null)
      return false;
    return obj1.IsEqual(obj2);
  }

  public static bool operator!= (Margins obj1, Margins obj2) {
      // Defined as the negation of ==, so the same null rules and the same native comparison
      // apply.
      return !(obj1 == obj2);
  }


  private bool IsEqual(Margins value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Margins_IsEqual(swigCPtr, getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Margins_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Margins_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Margins_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public double Top { get { double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Margins_Top_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

  public double Left { get { double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Margins_Left_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

  public double Right { get { double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Margins_Right_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

  public double Bottom { get { double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Margins_Bottom_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

}

}
