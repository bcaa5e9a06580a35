/*
 * Wraps a native PDF item behind a managed handle and forwards each operation to
 * DordeRoNativePINVOKE, rethrowing any exception the native side leaves pending. The constructor
 * records whether this wrapper owns the native object and, if asked, reports the native size to
 * the GC as memory pressure. Dispose, called directly or by the finalizer, deletes the native
 * object only when it is owned, and removes that pressure once. Equality and hashing compare
 * native contents, and subclasses add their own handles on top of this base.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;
using System.Xml;

public class PdfItem : IEquatable<PdfItem>, IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable while a native call runs; Dispose swaps it for a
  /// zero handle, which any later call then passes to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete so a
  /// second Dispose cannot delete twice.
  /// </summary>
  private bool swigCMemOwnBase;
  private int nativeSize;
  /// <summary>
  /// Cached native hash; 0 means not yet fetched, so an item whose native hash is 0 asks native
  /// code again on every call.
  /// </summary>
  private int hashCode;

  internal PdfItem(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
       // Subclasses pass false here and report their own size, so one native object is not counted
       // twice.
       if (calcMemSize) {
          if ((
          nativeSize = GetMemorySize()) > 0) {
              GC.AddMemoryPressure(nativeSize);
          }
       }
    }
  }

  internal static HandleRef getCPtr(PdfItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PdfItem() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Serializes Dispose on this instance so only one caller sees the non-zero handle and runs the
    // delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0) {
         GC.RemoveMemoryPressure(nativeSize);
         nativeSize = 0;
      }
    }
  }

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfItem_ToString(swigCPtr);
    // Native errors are recorded rather than thrown across the boundary; each wrapper method
    // checks for them after its native call returns and rethrows here.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntPtr GetHandle() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfItem_GetHandle(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal virtual void Emit(XmlWriter xmlWriter) {
    // The GCHandle gives native code an IntPtr that refers back to the managed XmlWriter during
    // Emit; the finally frees it even when a pending exception is thrown.
    System.Runtime.InteropServices.GCHandle gch_xmlWriter = System.Runtime.InteropServices.GCHandle.Alloc(xmlWriter);
    try {
      DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfItem_Emit(swigCPtr, System.Runtime.InteropServices.GCHandle.ToIntPtr(gch_xmlWriter));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      gch_xmlWriter.Free();
    }
  }

  public static PdfItem GetIndirectionItem(PdfItem item) {
    // A null item reaches native code as a zero handle through getCPtr; the result is wrapped by
    // makePdfItem with false as its ownership argument.
    PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfItem_GetIndirectionItem__SWIG_0(PdfItem.getCPtr(item)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PdfItem GetIndirectionItem(PdfItem item, string forceType) {
    PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfItem_GetIndirectionItem__SWIG_1(PdfItem.getCPtr(item), forceType), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static PdfObject GetIndirectionObject(PdfItem item) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfItem_GetIndirectionObject(PdfItem.getCPtr(item));
    // A zero pointer yields null; otherwise the new wrapper owns the returned native object and
    // deletes it on Dispose.
    PdfObject ret = (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal PdfObjectType GetObjectType() {
    PdfObjectType ret = (PdfObjectType)DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfItem_GetObjectType(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Equals(PdfItem other) {
    if (other == null) {
      return false;
    }

    if (ReferenceEquals(this, other)) {
      return true;
    }

    // Goes to operator ==, which compares native contents through IsEqual, so two distinct
    // wrappers of equal items are equal.
    return this == other;
  }

  public override bool Equals(object obj) {
    if (obj == null) {
      return false;
    }

    if (ReferenceEquals(this, obj)) {
      return true;
    }

    // The runtime types must match exactly, so this overload treats a PdfName and a plain PdfItem
    // as unequal even where == on the same pair returns true.
    if (obj.GetType() != GetType()) {
      return false;
    }

    return Equals((PdfItem)obj);
  }

  public override int GetHashCode() {
    if (hashCode == 0)
      hashCode = GetNativeHashCode();
    return hashCode;
  }

  public static bool operator ==(PdfItem obj1, PdfItem obj2) {
    // Casting to object compares references and avoids recursing into this operator; two nulls are
    // equal, and one null against a non-null is not.
    if ((object)obj1 == null) {
      return (object)obj2 == null;
    }
    if ((object)obj2 == null) {
      return false;
    }

    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(PdfItem obj1, PdfItem obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(PdfItem value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfItem_IsEqual(swigCPtr, PdfItem.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfItem_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfItem_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfItem_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfObjectType PdfObjectType { get {
    PdfObjectType ret = (PdfObjectType)DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfItem_PdfObjectType_get(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } }

}

}
