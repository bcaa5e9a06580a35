/*
 * Wraps a native optional-content properties object obtained from a Catalog and exposes its group
 * array, default dictionary and alternate configurations as read-only properties. Lifetime
 * handling matches the other wrappers: the constructor records ownership and adds
 * garbage-collector memory pressure for the native size. Dispose deletes the native object only
 * when it is owned and withdraws that pressure. Every native call is followed by a check that
 * rethrows any exception the native code left pending. Equality and hash codes come from native
 * code.
 */
namespace DordeRo.Pdf {
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

#pragma warning disable 1591

public class OptionalContentProperties : IEquatable<OptionalContentProperties>, IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  private int nativeSize;
  private int hashCode;

  
  /// <summary>
  /// Adds pressure only for a non-zero pointer with calcMemSize true and a positive native size,
  /// and Dispose later removes that same amount.
  /// </summary>
  internal OptionalContentProperties(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) { 
      if (calcMemSize)
        if ((nativeSize = GetMemorySize()) > 0)
          System.GC.AddMemoryPressure(nativeSize);
    }
  }

  internal static HandleRef getCPtr(OptionalContentProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~OptionalContentProperties() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this); }

  /// <summary>
  /// Locked so repeated disposal cleans up once: the ownership flag is cleared before the delete,
  /// and the size is zeroed after its removal.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
    
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwnBase) {
        swigCMemOwnBase = false;
        DordeRoNativePINVOKE.delete_DordeRo_Pdf_OptionalContentProperties(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    if (nativeSize > 0) {
      System.GC.RemoveMemoryPressure(nativeSize);
      nativeSize = 0;
    }
    }
  }
  
  public static OptionalContentProperties Create(Catalog catalog) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_OptionalContentProperties_Create(Catalog.getCPtr(catalog));
    // A zero pointer yields null; otherwise the new wrapper owns the native object.
    OptionalContentProperties ret = (cPtr == IntPtr.Zero) ? null : new OptionalContentProperties(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Read-only: each access calls native code again and builds a fresh wrapper through
  /// makePdfArray, passing false as its second argument.
  /// </summary>
  public DordeRo.Pdf.Plumbing.PdfArray OptionalContentGroups { get { return GetOptionalContentGroups(); } }
  private DordeRo.Pdf.Plumbing.PdfArray GetOptionalContentGroups() {
    DordeRo.Pdf.Plumbing.PdfArray ret = DordeRoNativePINVOKE.makePdfArray(DordeRoNativePINVOKE.DordeRo_Pdf_OptionalContentProperties_GetOptionalContentGroups(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Same pattern as OptionalContentGroups, but the result is built by makePdfDictionary.
  /// </summary>
  public DordeRo.Pdf.Plumbing.PdfDictionary Default { get { return GetDefault(); } }
  private DordeRo.Pdf.Plumbing.PdfDictionary GetDefault() {
    DordeRo.Pdf.Plumbing.PdfDictionary ret = DordeRoNativePINVOKE.makePdfDictionary(DordeRoNativePINVOKE.DordeRo_Pdf_OptionalContentProperties_GetDefault(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public DordeRo.Pdf.Plumbing.PdfArray AlternateConfigurations { get { return GetAlternateConfigurations(); } }
  private DordeRo.Pdf.Plumbing.PdfArray GetAlternateConfigurations() {
    DordeRo.Pdf.Plumbing.PdfArray ret = DordeRoNativePINVOKE.makePdfArray(DordeRoNativePINVOKE.DordeRo_Pdf_OptionalContentProperties_GetAlternateConfigurations(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  internal void Emit(XmlWriter xmlWriter) {
    // The handle keeps the writer reachable during the native call and is freed in finally, even
    // if a pending exception is rethrown.
    GCHandle xmlWriterHandle = GCHandle.Alloc(xmlWriter);
    try {
      DordeRoNativePINVOKE.DordeRo_Pdf_OptionalContentProperties_Emit(swigCPtr, (IntPtr) xmlWriterHandle);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      xmlWriterHandle.Free();
  } }
  public bool Equals(OptionalContentProperties other) {
    if (other == null)
      return false;
    if (ReferenceEquals(this, other))
      return true;
    return this == other;
  }

  public override bool Equals(object obj) {
    if (obj == null)
      return false;
    if (ReferenceEquals(this, obj))
      return true;
    // An exact runtime type match is required before the native comparison runs.
    if (obj.GetType() != this.GetType())
      return false;
    return Equals((OptionalContentProperties) obj);
  }

  public override int GetHashCode() {
    // Caches the native hash; zero is treated as not yet computed and is queried again.
    if (hashCode == 0)
      hashCode = GetNativeHashCode();
    return hashCode;
  }

  public static bool operator ==(OptionalContentProperties obj1, OptionalContentProperties obj2) {
    // Nulls are settled here, so IsEqual is only called on two non-null wrappers.
    if (ReferenceEquals(obj1, null))
      return ReferenceEquals(obj2, null);
    if (ReferenceEquals(obj2, null))
      return false;
    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(OptionalContentProperties obj1, OptionalContentProperties obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(OptionalContentProperties value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_OptionalContentProperties_IsEqual(swigCPtr, OptionalContentProperties.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_OptionalContentProperties_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_OptionalContentProperties_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    // Only forwards to native code; the managed nativeSize is not updated.
    DordeRoNativePINVOKE.DordeRo_Pdf_OptionalContentProperties_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
}
}
