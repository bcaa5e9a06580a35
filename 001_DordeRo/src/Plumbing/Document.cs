#pragma warning disable 1591

namespace DordeRo.Plumbing {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base document class.
/// 
/// Only use this class to store or pass around documents. 
/// DO NOT USE to directly manipulate documents. For that, use the specific  
/// setter/getter methods exposed by derived class (e.g. PdfDocument.GetPages())
/// 
/// You will not be able to instantiate this directly. Instead, to
/// open a document, use DocumentFactory.OpenFromPath(), then cast that result to
/// the relevant document type (e.g. PdfDocument).
/// 
/// To create a document, use DocumentFactory.CreateNew(). Again, cast to the 
/// appropriate document type e.g.
/// PdfDocument doc = new PdfDocument(factory.CreateNew(DocumentTypes.Pdf));
/// </summary>
public class Document : IEquatable<Document>, IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper alive for the length of each P/Invoke call, so the finalizer
  /// cannot run while native code is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native document. It is cleared on the first
  /// Dispose, so the native delete runs at most once.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Bytes reported to the GC as memory pressure. It is kept so that Dispose removes exactly the
  /// amount that was added.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Cached native hash, where 0 means not fetched yet. A native hash that really is 0 is therefore
  /// fetched again on every call.
  /// </summary>
  private int hashCode = 0;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. If calcMemSize is false or the
  /// pointer is zero, no pressure is added and nativeSize stays 0.
  /// </summary>
  internal Document(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        // Only positive sizes are reported. A size of 0 or below leaves the GC untouched, and
        // Dispose then removes nothing.
        if ((nativeSize = this.GetMemorySize()) > 0) {
          GC.AddMemoryPressure((long)nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of this
  /// throwing a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Document obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs from both Dispose and the finalizer, and only releases native state. The lock stops two
  /// concurrent calls from both deleting.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnBase) {
          // Cleared before the delete call so that a second pass, including the finalizer, never
          // deletes again.
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Plumbing_Document(swigCPtr);
        }
        // The handle is zeroed even for a non-owning wrapper, so any later call passes a null
        // pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }

      // Pressure removal does not depend on ownership. A non-owning wrapper that measured a size
      // still gives it back.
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
  ~Document() {
    // Frees native memory if Dispose was never called.
    Dispose(false);
  }

  /// <summary>
  /// Disposes and frees native memory
  /// </summary>
  public void Dispose() {
    Dispose(true);
    // Native memory is already released at this point, so a later finalizer run would do nothing.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Closes a document, cleaning up 
  /// </summary>
  public virtual DordeRo.Interop.NativeError Close() {
    // Every native call is followed by this check. Errors raised on the native side are queued
    // there and rethrown here as managed exceptions.
    int ret = DordeRoNativePINVOKE.DordeRo_Plumbing_Document_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Failures come back as the returned NativeError, and queued native errors as an exception.
    return (DordeRo.Interop.NativeError)ret;
  }

  /// <summary>
  /// Creates a new internal document based on the document type
  /// </summary>
  public virtual void Create() {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_Create(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the catalog of the pdf
  /// </summary>
  public virtual ICatalog Catalog {
    get {
      return GetCatalog();;
    }
  }

  private ICatalog GetCatalog() {
    // Each access builds a new ICatalog wrapper. Two fetched catalogs are compared through the
    // native IsEqual, not by reference.
    ICatalog ret = DordeRoNativePINVOKE.makeICatalog(DordeRoNativePINVOKE.DordeRo_Plumbing_Document_GetCatalog(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the extension for the opened file; if it is not opened, it returns null.
  /// If Open is invoked twice and the first time it fails, extension won't return neither  
  /// the first extension nor the second.
  /// </summary>
  public virtual string Extension {
    get {
      return GetExtension();
    }
  }

  private string GetExtension() {
    string ret = DordeRoNativePINVOKE.DordeRo_Plumbing_Document_GetExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Load the pdf, by default opens the active file. 
  /// You must use overloaded methods to load the document into memory in order to access it. 
  /// 
  /// "Open()" can also open encrypted pdf, using overloaded methods. 
  /// </summary>
  public void Open() {
    // Opens the file at Path. IsLoaded and Extension reflect the outcome as described on those
    // properties.
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_Open__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Open(string password) {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_Open__SWIG_1(swigCPtr, password);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The name of the file currently loaded in the document
  /// </summary>
  public string Path {
    get {
      return GetPath();
    }
    set {
      SetPath(value);
    }
  }

  private string GetPath() {
    string ret = DordeRoNativePINVOKE.DordeRo_Plumbing_Document_GetPath(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPath(string value) {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_SetPath(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal void SetTemporaryPath(string value) {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_SetTemporaryPath(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Saves the PDF to its current path
  /// </summary>
  public void Save() {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_Save__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Saves the PDF to its current path with the specified file mode
  /// </summary>
  public void Save(OverwriteMode mode) {
    // The mode is passed to native code as its integer value, so the OverwriteMode members must
    // match the native values.
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_Save__SWIG_1(swigCPtr, (int)mode);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Saves the PDF to its current path with the specified file mode
  /// Optionally runs optimizer if it is initialized
  /// </summary>
  public void Save(OverwriteMode mode, bool useOptimizer) {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_Save__SWIG_2(swigCPtr, (int)mode, useOptimizer);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Saves the PDF to a new path
  /// </summary>
  public void SaveAs(string path) {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_SaveAs__SWIG_0(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Saves the PDF to a new path with the specified file mode
  /// </summary>
  public void SaveAs(string path, OverwriteMode mode) {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_SaveAs__SWIG_1(swigCPtr, path, (int)mode);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Saves the PDF to a new path with the specified file mode
  /// Optionally runs the optimizer if it is initialized
  /// </summary>
  public void SaveAs(string path, OverwriteMode mode, bool useOptimizer) {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_SaveAs__SWIG_2(swigCPtr, path, (int)mode, useOptimizer);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// Saves the PDF to its current path
  /// </summary>
  public void SaveOptimized() {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_SaveOptimized__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Saves the PDF to its current path
  /// </summary>
  public void SaveOptimized(OverwriteMode mode) {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_SaveOptimized__SWIG_1(swigCPtr, (int)mode);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Saves the PDF to a different path
  /// </summary>
  public void SaveOptimizedAs(string path) {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_SaveOptimizedAs__SWIG_0(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Saves the PDF to a different path
  /// </summary>
  public void SaveOptimizedAs(string path, OverwriteMode mode) {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_SaveOptimizedAs__SWIG_1(swigCPtr, path, (int)mode);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the last error in the PDF
  /// </summary>
  internal DordeRo.Interop.NativeError LastError {
    get {
      return GetLastError();
    }
  }

  private DordeRo.Interop.NativeError GetLastError() {
    // The native code is cast straight to NativeError. A code with no matching member comes back
    // as an unnamed enum value.
    int ret = DordeRoNativePINVOKE.DordeRo_Plumbing_Document_GetLastError(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (DordeRo.Interop.NativeError)ret;
  }

  /// <summary>
  /// The native integer is cast without a range check, so an unknown code yields an unnamed
  /// DocumentType value.
  /// </summary>
  internal DocumentType GetObjectType() {
    int ret = DordeRoNativePINVOKE.DordeRo_Plumbing_Document_GetObjectType(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (DocumentType)ret;
  }


  public bool Equals(Document other) {
    if (null == other) return false;
    // The same wrapper object is equal without any native call.
    if ((object)this == (object)other) return true;

    return this == other;
  }

  public override bool Equals(object obj) {
    if (null == obj) return false;
    if ((object)this == obj) return true;
    // The runtime types must match exactly. A Document therefore never equals a derived wrapper
    // through Equals(object), even where == would compare them natively.
    if (obj.GetType() != this.GetType()) return false;

    return Equals((Document)obj);
  }

  /// <summary>
  /// Must agree with the native IsEqual, because every equality path ends there.
  /// </summary>
  public override int GetHashCode() {
    if (hashCode == 0) {
      hashCode = GetNativeHashCode();
    }

    return hashCode;
  }

  public static bool operator ==(Document obj1, Document obj2) {
    if ((object)obj1 == null) return (object)obj2 == null;
    if ((object)obj2 == null) return false;

    // For distinct wrappers, the native IsEqual decides equality.
    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(Document obj1, Document obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(Document value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Plumbing_Document_IsEqual(swigCPtr, Document.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Plumbing_Document_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    // Native size as reported by the engine. The constructor reads it once for memory pressure.
    int ret = DordeRoNativePINVOKE.DordeRo_Plumbing_Document_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Plumbing_Document_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the loaded status of the pdf
  /// Everytime the Open is done, the value will be check. If it not opened, 
  /// the internal handler won't be accessed.
  /// 
  /// If Open is called twice, the first time is fails and the second time passes,
  /// the property will contain true.
  /// </summary>
  public bool IsLoaded {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Plumbing_Document_IsLoaded_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool RequiresOptimization {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Plumbing_Document_RequiresOptimization_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Plumbing_Document_RequiresOptimization_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// The mode stored on the native document. The Save overloads that take a mode pass their own
  /// value per call.
  /// </summary>
  public OverwriteMode OverwriteMode {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Plumbing_Document_OverwriteMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (OverwriteMode)ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Plumbing_Document_OverwriteMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public bool Dirty {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Plumbing_Document_Dirty_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Plumbing_Document_Dirty_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

}

}
#pragma warning restore 1591
