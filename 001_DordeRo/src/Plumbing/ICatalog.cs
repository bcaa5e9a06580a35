/*
 * Wraps a native catalog object behind a HandleRef. Each query is forwarded to a
 * DordeRoNativePINVOKE entry point, and any exception the native side left pending is rethrown.
 * The wrapper also tracks the native object's reported memory size so the garbage collector
 * accounts for it: the constructor adds that pressure, GetPages measures it again after loading
 * pages, and Dispose removes it. Ownership decides whether Dispose deletes the native object, and
 * equality and hashing are delegated to native IsEqual and GetNativeHashCode.
 */
#pragma warning disable 1591

namespace DordeRo.Plumbing {

using System;
using System.Runtime.InteropServices;

public class ICatalog : IEquatable<ICatalog>, IDisposable {
  /// <summary>
  /// Dispose resets this to a zero handle, and every native call passes it, so calls made after
  /// Dispose hand the native side a zero pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; the public constructor passes true.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Bytes currently registered with GC.AddMemoryPressure, kept so that Dispose and GetPages remove
  /// exactly that amount.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Cached native hash where 0 means not yet fetched, so a native hash of 0 is fetched again on
  /// every call.
  /// </summary>
  private int hashCode = 0;

  internal ICatalog(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    // The handle must be set before GetMemorySize runs, because that call queries the native
    // object through it.
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr) {
      // Passing false skips the size query and leaves nativeSize at 0, so Dispose later removes no
      // pressure.
      if (calcMemSize) {
        if ((nativeSize = this.GetMemorySize()) > 0) {
          GC.AddMemoryPressure((long)nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(ICatalog obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected virtual void Dispose(bool disposing) {
    // Serializes concurrent Dispose calls so the handle check and the reset happen together.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnBase) {
          // The flag is cleared before deleting so a repeated Dispose, whether from user code or
          // the finalizer, cannot delete the object twice.
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Plumbing_ICatalog(swigCPtr);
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
  /// Don't access the c++ finalizer directly 
  /// as this destructor doesn't "properly" work in the cs library
  /// </summary>
  ~ICatalog() {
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
  /// Creates and owns a new native catalog; a pending native exception is thrown only after the
  /// chained constructor has already queried the size.
  /// </summary>
  public ICatalog() : this(DordeRoNativePINVOKE.new_DordeRo_Plumbing_ICatalog(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  public virtual int CurrentPage {
    get {
      return GetCurrentPage();
    }
    set {
    }
  }

  private int GetCurrentPage() {
    int ret = DordeRoNativePINVOKE.DordeRo_Plumbing_ICatalog_GetCurrentPage(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IPagesCollection Pages {
    get {
      return GetPages();
    }
  }

  private IPagesCollection GetPages() {
    // Loading pages can change the catalog's native size, so the old pressure is removed and the
    // new size added: for example, 4000 bytes at construction and 9000 after loading leaves 9000
    // registered.
    IntPtr c = DordeRoNativePINVOKE.DordeRo_Plumbing_ICatalog_GetPages(swigCPtr);
    if (nativeSize > 0) {
      GC.RemoveMemoryPressure(nativeSize);
    }
    if ((nativeSize = this.GetMemorySize()) > 0) {
      GC.AddMemoryPressure((long)nativeSize);
    }
    // The wrapper owns its pointer, so disposing it deletes the native pages object; a zero
    // pointer yields null instead.
    IPagesCollection ret = (c == IntPtr.Zero) ? null : new IPagesCollection(c, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal CatalogType GetObjectType() {
    int ret = DordeRoNativePINVOKE.DordeRo_Plumbing_ICatalog_GetObjectType(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (CatalogType)ret;
  }


  public bool Equals(ICatalog other) {
    if (null == other) return false;
    if ((object)this == (object)other) return true;

    return this == other;
  }

  public override bool Equals(object obj) {
    if (null == obj) return false;
    if ((object)this == obj) return true;
    // Requires the exact runtime type, so a derived instance never equals a base instance here
    // even if the native comparison would match.
    if (obj.GetType() != this.GetType()) return false;

    return Equals((ICatalog)obj);
  }

  public override int GetHashCode() {
    if (hashCode == 0) {
      hashCode = GetNativeHashCode();
    }

    return hashCode;
  }

  public static bool operator ==(ICatalog obj1, ICatalog obj2) {
    // The object casts avoid re-entering this operator, so only two non-null operands ever reach
    // native IsEqual.
    if ((object)obj1 == null) return (object)obj2 == null;
    if ((object)obj2 == null) return false;

    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(ICatalog obj1, ICatalog obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(ICatalog value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Plumbing_ICatalog_IsEqual(swigCPtr, ICatalog.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Plumbing_ICatalog_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Plumbing_ICatalog_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Plumbing_ICatalog_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
#pragma warning restore 1591
