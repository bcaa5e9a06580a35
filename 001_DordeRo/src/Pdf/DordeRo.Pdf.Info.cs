/*
 * Wraps a native PDF document-information object so managed code can read and write its text and
 * date fields, compare instances and release the native memory. Every accessor forwards to a
 * DordeRoNativePINVOKE entry point with swigCPtr, then rethrows any exception the native side left
 * pending, so native failures surface as managed exceptions right after each call. The constructor
 * reports the native object's size to the garbage collector as memory pressure and Dispose
 * withdraws it. The ownership flag passed in decides whether Dispose also deletes the native
 * object. Equality and hashing are delegated to native code instead of reference identity.
 */
namespace DordeRo.Pdf {
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

#pragma warning disable 1591

public class Info : IEquatable<Info>, IDisposable {
  /// <summary>
  /// Native pointer wrapped with this object as its owner, so the wrapper stays reachable for the
  /// duration of any native call that receives it; reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; Dispose clears it before deleting
  /// so the delete runs at most once.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Bytes reported to the garbage collector as memory pressure; zero when nothing was added or
  /// after it has been removed.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Cached native hash code, where zero means not yet computed.
  /// </summary>
  private int hashCode;

  
  internal Info(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // A zero pointer skips the size query, so nativeSize stays zero and no pressure is added or
    // later removed.
    if (IntPtr.Zero != cPtr) { 
      // With calcMemSize false no pressure is added, so Dispose removes none; a native size of
      // zero or less likewise adds nothing.
      if (calcMemSize)
        if ((nativeSize = GetMemorySize()) > 0)
          System.GC.AddMemoryPressure(nativeSize);
    }
  }

  internal static HandleRef getCPtr(Info obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer rather than
    // failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~Info() {
    // Finalizer path; it runs the same cleanup as an explicit Dispose, since Dispose(bool) does
    // not branch on its argument.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Cleanup has already run, so the finalizer is no longer needed for this instance.
    System.GC.SuppressFinalize(this); }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes cleanup, and the checks below turn a repeated Dispose into a no-op.
    lock(this) {
    
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwnBase) {
        swigCMemOwnBase = false;
        DordeRoNativePINVOKE.delete_DordeRo_Pdf_Info(swigCPtr);
      }
      // Cleared even when the object is not owned, so this wrapper stops referring to a native
      // object it no longer manages.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Removes exactly the amount added in the constructor and zeroes it so a second Dispose cannot
    // remove it twice.
    if (nativeSize > 0) {
      System.GC.RemoveMemoryPressure(nativeSize);
      nativeSize = 0;
    }
    }
  }
  
  public static Info Create(PdfDocument document) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Info_Create(PdfDocument.getCPtr(document));
    // A zero pointer from native code yields null; otherwise the new wrapper owns the object and
    // deletes it on Dispose.
    Info ret = (cPtr == IntPtr.Zero) ? null : new Info(cPtr, true);
    // Native errors are recorded during the call and rethrown here; every native call in this
    // class is followed by the same check.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Each read or write of this property is a native round trip; no value is cached on the managed
  /// side.
  /// </summary>
  public string Title { get { return GetTitle(); } set { SetTitle(value); } }
  private string GetTitle() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Info_GetTitle(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  private void SetTitle(string value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Info_SetTitle(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  public string Author { get { return GetAuthor(); } set { SetAuthor(value); } }
  private string GetAuthor() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Info_GetAuthor(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  private void SetAuthor(string value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Info_SetAuthor(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  public string Subject { get { return GetSubject(); } set { SetSubject(value); } }
  private string GetSubject() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Info_GetSubject(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  private void SetSubject(string value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Info_SetSubject(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  public string Keywords { get { return GetKeywords(); } set { SetKeywords(value); } }
  private string GetKeywords() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Info_GetKeywords(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  private void SetKeywords(string value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Info_SetKeywords(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  public string Creator { get { return GetCreator(); } set { SetCreator(value); } }
  private string GetCreator() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Info_GetCreator(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  private void SetCreator(string value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Info_SetCreator(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  public string Producer { get { return GetProducer(); } set { SetProducer(value); } }
  private string GetProducer() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Info_GetProducer(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  private void SetProducer(string value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Info_SetProducer(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  public DordeRo.Pdf.Plumbing.PdfDate CreationDate { get { return GetCreationDate(); } set { SetCreationDate(value); } }
  private DordeRo.Pdf.Plumbing.PdfDate GetCreationDate() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Info_GetCreationDate(swigCPtr);
    // Each read wraps the returned pointer as owning, so every call yields a separate PdfDate that
    // frees its own native object when disposed; a zero pointer gives null.
    DordeRo.Pdf.Plumbing.PdfDate ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Pdf.Plumbing.PdfDate(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  private void SetCreationDate(DordeRo.Pdf.Plumbing.PdfDate value) {
    // A null value reaches native code as a zero pointer through PdfDate.getCPtr.
    DordeRoNativePINVOKE.DordeRo_Pdf_Info_SetCreationDate(swigCPtr, DordeRo.Pdf.Plumbing.PdfDate.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  public DordeRo.Pdf.Plumbing.PdfDate ModificationDate { get { return GetModificationDate(); } set { SetModificationDate(value); } }
  private DordeRo.Pdf.Plumbing.PdfDate GetModificationDate() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Info_GetModificationDate(swigCPtr);
    DordeRo.Pdf.Plumbing.PdfDate ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Pdf.Plumbing.PdfDate(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  private void SetModificationDate(DordeRo.Pdf.Plumbing.PdfDate value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Info_SetModificationDate(swigCPtr, DordeRo.Pdf.Plumbing.PdfDate.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  internal void Emit(XmlWriter xmlWriter) {
    // A Normal GCHandle keeps the writer reachable and gives native code an IntPtr that identifies
    // it; the writer object is not pinned.
    GCHandle xmlWriterHandle = GCHandle.Alloc(xmlWriter);
    try {
      DordeRoNativePINVOKE.DordeRo_Pdf_Info_Emit(swigCPtr, (IntPtr) xmlWriterHandle);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      // Freed in finally so the handle is released even when the native call or the
      // pending-exception check throws.
      xmlWriterHandle.Free();
  } }
  public bool Equals(Info other) {
    if (other == null)
      return false;
    if (ReferenceEquals(this, other))
      return true;
    // Distinct wrappers are compared through operator ==, which asks native code, so two wrappers
    // around equal native objects count as equal.
    return this == other;
  }

  public override bool Equals(object obj) {
    if (obj == null)
      return false;
    if (ReferenceEquals(this, obj))
      return true;
    // Requires the exact same runtime type, so an instance of a derived class never equals a plain
    // Info through this overload.
    if (obj.GetType() != this.GetType())
      return false;
    return Equals((Info) obj);
  }

  public override int GetHashCode() {
    // Zero marks the value as not computed, so a native hash of zero is fetched again on every
    // call; any other value is served from the cache.
    if (hashCode == 0)
      hashCode = GetNativeHashCode();
    return hashCode;
  }

  public static bool operator ==(Info obj1, Info obj2) {
    // Two nulls are equal and one null against a non-null is unequal; native code is reached only
    // when both sides are non-null.
    if (ReferenceEquals(obj1, null))
      return ReferenceEquals(obj2, null);
    if (ReferenceEquals(obj2, null))
      return false;
    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(Info obj1, Info obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(Info value) {
    // The other wrapper is passed through getCPtr, so its native pointer is what native code
    // compares against this one.
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Info_IsEqual(swigCPtr, Info.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Info_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    // Called from the constructor to size the memory pressure added to the garbage collector.
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Info_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    // Only notifies native code; nativeSize and the pressure already added are not changed here.
    DordeRoNativePINVOKE.DordeRo_Pdf_Info_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
}
}
