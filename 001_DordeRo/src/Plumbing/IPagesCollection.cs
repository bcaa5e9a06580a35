/*
 * Wraps a native pages collection behind a HandleRef and exposes its page count and native
 * equality. Instances come from ICatalog.GetPages, from the public constructor, or from an
 * implicit conversion of a PdfPages value through a native dynamic cast. Each of these paths
 * creates a wrapper that owns its pointer, so Dispose deletes the native object. Unlike the
 * catalog wrapper, it reports no memory pressure to the garbage collector.
 */
#pragma warning disable 1591

namespace DordeRo.Plumbing {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Collection of the Pdf Pages - IPages
/// </summary>
public class IPagesCollection : IEquatable<IPagesCollection>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; the flag is cleared first so the deletion runs
  /// at most once.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IPagesCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPagesCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Plumbing_IPagesCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Don't access the c++ finalizer directly 
  /// as this destructor doesn't "properly" work in the cs library
  /// </summary>
  ~IPagesCollection() {
    Dispose(false);
  }

  /// <summary>
  /// Disposes and frees native memory
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The result may be null when the native cast returns a zero pointer, so callers should check
  /// it.
  /// </summary>
  public static implicit operator IPagesCollection(DordeRo.Pdf.Plumbing.PdfPages inVal) {
    return DynamicCast(inVal);
  }

  internal static IPagesCollection DynamicCast(DordeRo.Pdf.Plumbing.PdfPages value) {
    IntPtr c = DordeRoNativePINVOKE.DordeRo_Plumbing_IPagesCollection_DynamicCast(DordeRo.Pdf.Plumbing.PdfPages.getCPtr(value));
    // The returned pointer is wrapped as owned, so disposing this wrapper deletes the object at
    // that pointer.
    IPagesCollection ret = (c == IntPtr.Zero) ? null : new IPagesCollection(c, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  public bool Equals(IPagesCollection other) {
    if (null == other) return false;
    if ((object)this == (object)other) return true;

    return this == other;
  }

  public override bool Equals(object obj) {
    if (null == obj) return false;
    if ((object)this == obj) return true;
    if (obj.GetType() != this.GetType()) return false;

    return Equals((IPagesCollection)obj);
  }

  public override int GetHashCode() {
    // A constant hash stays consistent with whatever native IsEqual decides, since objects that
    // compare equal must share a hash.
    return 0;
  }

  public static bool operator ==(IPagesCollection obj1, IPagesCollection obj2)
  {
    // Two nulls compare equal and exactly one null compares unequal, so only non-null pairs reach
    // native IsEqual.
    if (null == (object)obj1 && null == (object)obj2) return true;
    if (null == (object)obj1 || null == (object)obj2) return false;

    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(IPagesCollection obj1, IPagesCollection obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(IPagesCollection value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Plumbing_IPagesCollection_IsEqual(swigCPtr, IPagesCollection.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Plumbing_IPagesCollection_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from the native collection on every access; the value is not cached.
  /// </summary>
  public int PageCount {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Plumbing_IPagesCollection_PageCount_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a fresh native collection.
  /// </summary>
  public IPagesCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Plumbing_IPagesCollection(), true) {
  }

}

}
#pragma warning restore 1591
