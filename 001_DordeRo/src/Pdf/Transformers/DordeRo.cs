/*
 * Managed wrappers around native PDF transformer objects reached through DordeRoNativePINVOKE.
 * Each class holds a HandleRef to a native object, forwards every property and method to a
 * matching native entry point, and rethrows any exception the native side left pending as soon as
 * the call returns. PdfTransformer is the base class; PasswordSecurityTransformer and
 * TextWatermarkTransformer derive from it and give the base a separately upcast pointer, so the
 * two layers each keep their own handle and ownership flag. Each wrapper reports the native
 * object's size to the garbage collector as memory pressure when it is constructed and withdraws
 * it on disposal. Results come back as ITransformationResult wrappers, either through the lazily
 * cached Results collection or through the static Transform helpers, and DynamicCast narrows a
 * base wrapper to a derived one on the native side.
 */
namespace DordeRo.Pdf.Transformers {
using System;
using System.Runtime.InteropServices;
/// <summary>
/// Transformer whose native object carries owner and user passwords, an encryption algorithm and
/// access permissions; every setting is read and written straight on the native object, with no
/// managed copy kept.
/// </summary>
public class PasswordSecurityTransformer : PdfTransformer {
  /// <summary>
  /// Handle to the derived native object; it is separate from the base class's handle, which holds
  /// the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the derived native object; it is cleared before the delete
  /// so a second Dispose cannot delete twice.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes this layer reported to the GC as memory pressure; zero means there is nothing to
  /// withdraw.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base receives the upcast pointer with ownership true and calcMemSize false, so pressure is
  /// counted only here and not twice. GetMemorySize is the base's method and queries through the
  /// base handle that this base call has just set up. For example, a native size of 4096 adds 4096
  /// bytes of pressure once; a size of 0 or a zero cPtr adds none and leaves nativeSize at 0.
  /// </summary>
  internal PasswordSecurityTransformer(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PasswordSecurityTransformer_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr && calcMemSize && ( nativeSize = GetMemorySize() ) > 0) GC.AddMemoryPressure(nativeSize);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so native calls receive a null pointer instead of
  /// the wrapper throwing.
  /// </summary>
  internal static HandleRef getCPtr(PasswordSecurityTransformer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance so a finalizer and an explicit Dispose cannot release the
  /// object at the same time. The derived object is deleted first, then the base releases its own
  /// upcast handle, and the pressure is withdrawn last. After the first run both the handle and
  /// nativeSize are zero, so repeated calls do nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Transformers_PasswordSecurityTransformer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if(nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Each public constructor creates the native object, passes it to the internal constructor as
  /// owned, and then throws any exception the native constructor left pending.
  /// </summary>
  public PasswordSecurityTransformer() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_PasswordSecurityTransformer__SWIG_0(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Enum arguments are cast to int before they cross to native code; the property getters cast the
  /// returned int back to the enum.
  /// </summary>
  public PasswordSecurityTransformer(string ownerPassword, EncryptionAlgorithm algorithm) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_PasswordSecurityTransformer__SWIG_1(ownerPassword, (int)algorithm), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PasswordSecurityTransformer(string ownerPassword, string userPassword, EncryptionAlgorithm algorithm, AccessPermissions permission) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_PasswordSecurityTransformer__SWIG_2(ownerPassword, userPassword, (int)algorithm, (int)permission), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string OwnerPassword {
    get {
      return GetOwnerPassword();
    } 
    set {
      SetOwnerPassword(value);
    } 
  }

  /// <summary>
  /// Returns the string the native object currently holds; nothing is cached, so each read is a
  /// native call.
  /// </summary>
  private string GetOwnerPassword() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PasswordSecurityTransformer_GetOwnerPassword(swigCPtr);
    // Native failures are not thrown across the boundary; they are parked as a pending exception
    // and rethrown here after the call returns, which is why every native call in these classes is
    // followed by this check.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetOwnerPassword(string value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PasswordSecurityTransformer_SetOwnerPassword(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string UserPassword {
    get {
      return GetUserPassword();
    } 
    set {
      SetUserPassword(value);
    } 
  }

  private string GetUserPassword() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PasswordSecurityTransformer_GetUserPassword(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetUserPassword(string value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PasswordSecurityTransformer_SetUserPassword(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks the native side whether the base object is really a password transformer; a zero pointer
  /// means it is not and yields null. A non-null result is a new wrapper that owns its pointer and
  /// adds its own memory pressure, separate from the wrapper passed in.
  /// </summary>
  internal static PasswordSecurityTransformer DynamicCast(PdfTransformer value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PasswordSecurityTransformer_DynamicCast(PdfTransformer.getCPtr(value));
    PasswordSecurityTransformer ret = (cPtr == IntPtr.Zero) ? null : new PasswordSecurityTransformer(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EncryptionAlgorithm EncryptionAlgorithm {
    get {
      EncryptionAlgorithm ret = (EncryptionAlgorithm)DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PasswordSecurityTransformer_EncryptionAlgorithm_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PasswordSecurityTransformer_EncryptionAlgorithm_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public AccessPermissions Permission {
    get {
      AccessPermissions ret = (AccessPermissions)DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PasswordSecurityTransformer_Permission_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PasswordSecurityTransformer_Permission_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }
}
}


namespace DordeRo.Pdf.Transformers {
using System;
using System.Runtime.InteropServices;
/// <summary>
/// Base wrapper for all transformers: it holds the native handle, exposes the output folder,
/// overwrite mode and the import, add and transform calls, enumerates its results, and compares and
/// hashes by native identity.
/// </summary>
public class PdfTransformer : IDisposable , IEquatable<PdfTransformer>, System.Collections.Generic.IEnumerable<ITransformationResult>, System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// False until the constructor sets it; only an owning wrapper deletes the native object.
  /// </summary>
  private bool swigCMemOwnBase = false;
  private int nativeSize;
  /// <summary>
  /// Cached results wrapper, created on first access and reused after that.
  /// </summary>
  private ITransformationResultsCollection childrenCollection;
  /// <summary>
  /// Cached native hash; 0 also means not yet computed.
  /// </summary>
  private int hashCode;

  /// <summary>
  /// When a derived constructor calls this, cPtr is the upcast pointer and calcMemSize is false, so
  /// only the derived layer reports pressure.
  /// </summary>
  internal PdfTransformer(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr && calcMemSize && ( nativeSize = GetMemorySize() ) > 0) GC.AddMemoryPressure(nativeSize);
  }

  internal static HandleRef getCPtr(PdfTransformer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: disposes with disposing false when the wrapper was never disposed explicitly.
  /// </summary>
  ~PdfTransformer()
  {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize after disposal keeps the finalizer from running again for an object that is
  /// already released.
  /// </summary>
  public void Dispose() {	
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Virtual so derived wrappers can free their own handle first and then call this; the lock and
  /// the zeroed handle make a second call a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Transformers_PdfTransformer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if(nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public ITransformationResultsCollection Results {
    get {
      return GetResults();
    } 
  }

    /// <summary>
    /// Both enumerators go through GetResults, so enumerating the transformer is the same as
    /// enumerating Results.
    /// </summary>
    global::System.Collections.Generic.IEnumerator<ITransformationResult> global::System.Collections.Generic.IEnumerable<ITransformationResult>.GetEnumerator() {
        return GetResults().GetEnumerator();
    }

    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
        return GetResults().GetEnumerator();
    }

    public ITransformationResult this[int index]
    {
        get
        {
            return GetResults()[index];
        }
    }

  /// <summary>
  /// Wraps the native collection once and stores it. Setting owner points the collection back at
  /// this transformer, so while the collection is reachable the transformer is reachable too. Later
  /// calls return the same wrapper object.
  /// </summary>
  private ITransformationResultsCollection GetResults() {
    if (childrenCollection == null) {
      childrenCollection = Native_GetResults();
      childrenCollection.owner = this;
    }
    return childrenCollection;
  }
  
  private ITransformationResultsCollection Native_GetResults() {
    // The collection wrapper is created with false as its ownership flag, unlike the owning
    // wrappers built by the constructors.
    ITransformationResultsCollection ret = new ITransformationResultsCollection(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_GetResults(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string OutputFolder {
    get {
      return GetOutputFolder();
    } 
    set {
      SetOutputFolder(value);
    } 
  }

  private string GetOutputFolder() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_GetOutputFolder(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetOutputFolder(string value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_SetOutputFolder(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ImportFromFile(string path) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_ImportFromFile(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ImportFromFolder(string path) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_ImportFromFolder(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void AddDocument(PdfDocument document) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_AddDocument(swigCPtr, PdfDocument.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes only the handle, so whatever it processes must already be held by the native object.
  /// </summary>
  public virtual void Transform() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_Transform__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static one-shot form: transforms one document with the given transformer and returns the
  /// result wrapped by makeITransformationResult with false for ownership. A null document or
  /// transformer reaches native code as a zero pointer through getCPtr.
  /// </summary>
  public static ITransformationResult Transform(PdfDocument document, PdfTransformer transformer) {
    ITransformationResult ret = DordeRoNativePINVOKE.makeITransformationResult(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_Transform__SWIG_1(PdfDocument.getCPtr(document), PdfTransformer.getCPtr(transformer)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the native type tag and casts it to PdfTransformerType.
  /// </summary>
  internal PdfTransformerType GetObjectType() {
    PdfTransformerType ret = (PdfTransformerType)DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_GetObjectType(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null is never equal and the same reference returns true at once; otherwise == decides, and it
  /// asks the native side.
  /// </summary>
  public bool Equals(PdfTransformer other) {
    if (other == null) return false;
    if (object.ReferenceEquals(this, other)) return true;
    return this == other;
  }

  /// <summary>
  /// Requires identical runtime types, so a PdfTransformer wrapper and a TextWatermarkTransformer
  /// wrapper are unequal here even if the native comparison would match.
  /// </summary>
  public override bool Equals(object obj) {
    if (obj == null) return false;
    if (object.ReferenceEquals(this, obj)) return true;
    if (obj.GetType() != this.GetType()) return false;
    return this.Equals((PdfTransformer)obj);
  }
 
  /// <summary>
  /// Caches the native hash on the first call. Because 0 marks an empty cache, a native hash of 0
  /// is fetched again on every call; any other value, such as 12345, is fetched once and reused.
  /// </summary>
  public override int GetHashCode() {
      if(hashCode == 0)
      {
          hashCode = GetNativeHashCode();
      }
      return hashCode;
  }

  /// <summary>
  /// Uses ReferenceEquals for the null checks because == here would recurse into this operator. Two
  /// nulls are equal and one null is not; two non-null wrappers are equal when the native IsEqual
  /// says so, so distinct wrapper objects can compare equal.
  /// </summary>
  public static bool operator == (PdfTransformer obj1, PdfTransformer obj2) {
     if (object.ReferenceEquals(obj1, null)) {
        return object.ReferenceEquals(obj2, null);
    }
    if (object.ReferenceEquals(obj2, null)) {
        return false;
    }
    return obj1.IsEqual(obj2);
  }

  public static bool operator != (PdfTransformer obj1, PdfTransformer obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(PdfTransformer value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_IsEqual(swigCPtr, PdfTransformer.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native size in bytes, used for memory pressure; the constructors call it, and
  /// TextWatermarkTransformer calls it again after it replaces its watermark.
  /// </summary>
  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Cast through int in both directions, like the other enum properties.
  /// </summary>
  public DordeRo.Plumbing.OverwriteMode OverwriteMode {
    get {
      DordeRo.Plumbing.OverwriteMode ret = (DordeRo.Plumbing.OverwriteMode)DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_OverwriteMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformer_OverwriteMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }
}
}


namespace DordeRo.Pdf.Transformers {
using System;
using System.Runtime.InteropServices;
/// <summary>
/// Standalone wrapper, not derived from PdfTransformer, whose only transformation entry is the
/// static Transform; the public constructor creates a native object that the instance owns.
/// </summary>
public class PdfTransformerExtensions : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase = false;
  private int nativeSize;

  internal PdfTransformerExtensions(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr && calcMemSize && ( nativeSize = GetMemorySize() ) > 0) GC.AddMemoryPressure(nativeSize);
  }

  internal static HandleRef getCPtr(PdfTransformerExtensions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PdfTransformerExtensions()
  {
    Dispose(false);
  }

  public void Dispose() {	
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Transformers_PdfTransformerExtensions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if(nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public PdfTransformerExtensions() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_PdfTransformerExtensions(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same shape as PdfTransformer.Transform but calls a separate native entry point; the result
  /// wrapper is built with false for ownership.
  /// </summary>
  public static ITransformationResult Transform(PdfDocument document, PdfTransformer transformer) {
    ITransformationResult ret = DordeRoNativePINVOKE.makeITransformationResult(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformerExtensions_Transform(PdfDocument.getCPtr(document), PdfTransformer.getCPtr(transformer)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Public here, unlike in PdfTransformer, and no Equals, == or GetHashCode override uses it, so
  /// C# equality on this class stays reference equality.
  /// </summary>
  public bool IsEqual(PdfTransformerExtensions value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformerExtensions_IsEqual(swigCPtr, PdfTransformerExtensions.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformerExtensions_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformerExtensions_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_PdfTransformerExtensions_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
}
}


namespace DordeRo.Pdf.Transformers {
using System;
using System.Runtime.InteropServices;
/// <summary>
/// Transformer that holds a TextWatermark on its native object; it has the same two-handle layout
/// and disposal order as PasswordSecurityTransformer.
/// </summary>
public class TextWatermarkTransformer : PdfTransformer {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  internal TextWatermarkTransformer(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_TextWatermarkTransformer_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr && calcMemSize && ( nativeSize = GetMemorySize() ) > 0) GC.AddMemoryPressure(nativeSize);
  }

  internal static HandleRef getCPtr(TextWatermarkTransformer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Transformers_TextWatermarkTransformer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if(nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public TextWatermarkTransformer() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_TextWatermarkTransformer__SWIG_0(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getCPtr turns a null watermark into a zero pointer, so the native constructor receives null
  /// rather than the wrapper throwing a managed exception.
  /// </summary>
  public TextWatermarkTransformer(DordeRo.Converters.Plumbing.TextWatermark watermark) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_TextWatermarkTransformer__SWIG_1(DordeRo.Converters.Plumbing.TextWatermark.getCPtr(watermark)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DordeRo.Converters.Plumbing.TextWatermark TextWatermark {
    get {
      return GetTextWatermark();
    } 
    set {
      SetTextWatermark(value);
    } 
  }

  /// <summary>
  /// Each read builds a new owning wrapper around the pointer the native side returns, so two reads
  /// give two distinct wrapper objects; a zero pointer yields null.
  /// </summary>
  private DordeRo.Converters.Plumbing.TextWatermark GetTextWatermark() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_TextWatermarkTransformer_GetTextWatermark(swigCPtr);
    DordeRo.Converters.Plumbing.TextWatermark ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Converters.Plumbing.TextWatermark(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Replacing the watermark can change the native object's size, so the old pressure is withdrawn
  /// and the new size is reported. For example, 2000 bytes before and 2600 after removes 2000 and
  /// adds 2600. If the new size is 0, nativeSize becomes 0 and nothing is added, so a later Dispose
  /// withdraws nothing.
  /// </summary>
  private void SetTextWatermark(DordeRo.Converters.Plumbing.TextWatermark value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_TextWatermarkTransformer_SetTextWatermark(swigCPtr, DordeRo.Converters.Plumbing.TextWatermark.getCPtr(value));
    if(nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
    }
    if ( ( nativeSize = GetMemorySize() ) > 0 )
    {
        GC.AddMemoryPressure(nativeSize);
    }
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native object is not a text watermark transformer; otherwise it returns
  /// a new owning wrapper.
  /// </summary>
  internal static TextWatermarkTransformer DynamicCast(PdfTransformer value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_TextWatermarkTransformer_DynamicCast(PdfTransformer.getCPtr(value));
    TextWatermarkTransformer ret = (cPtr == IntPtr.Zero) ? null : new TextWatermarkTransformer(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}


namespace DordeRo.Pdf.Transformers {
using System;
using System.Runtime.InteropServices;
/// <summary>
/// Concrete result that pairs a document with a NativeError status. It derives from
/// ITransformationResult, which here is a class with overridable Document and Status, and it
/// follows the same two-handle layout as the derived transformers.
/// </summary>
public class TransformationResult : ITransformationResult {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base receives the upcast pointer with calcMemSize false, which leaves pressure reporting
  /// to this layer.
  /// </summary>
  internal TransformationResult(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_TransformationResult_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr && calcMemSize && ( nativeSize = GetMemorySize() ) > 0) GC.AddMemoryPressure(nativeSize);
  }

  internal static HandleRef getCPtr(TransformationResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Transformers_TransformationResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if(nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Builds a result from managed code: the document's pointer and the status cast to int go to the
  /// native constructor.
  /// </summary>
  public TransformationResult(PdfDocument doc, DordeRo.Interop.NativeError stat) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_TransformationResult(PdfDocument.getCPtr(doc), (int)stat), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override PdfDocument Document {
    get {
      return GetDocument();
    } 
  }

  /// <summary>
  /// Each call wraps the returned pointer in a new owning PdfDocument, or returns null for a zero
  /// pointer.
  /// </summary>
  private PdfDocument GetDocument() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_TransformationResult_GetDocument(swigCPtr);
    PdfDocument ret = (cPtr == IntPtr.Zero) ? null : new PdfDocument(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override DordeRo.Interop.NativeError Status {
    get {
      return GetStatus();
    } 
  }

  /// <summary>
  /// Status is read fresh from the native object on each access and cast to NativeError.
  /// </summary>
  private DordeRo.Interop.NativeError GetStatus() {
    DordeRo.Interop.NativeError ret = (DordeRo.Interop.NativeError)DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_TransformationResult_GetStatus(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Narrows a result wrapper on the native side; returns null when the object is not a
  /// TransformationResult.
  /// </summary>
  internal static TransformationResult DynamicCast(ITransformationResult value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_TransformationResult_DynamicCast(ITransformationResult.getCPtr(value));
    TransformationResult ret = (cPtr == IntPtr.Zero) ? null : new TransformationResult(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
