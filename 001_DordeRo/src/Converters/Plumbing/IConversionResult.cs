/*
 * Defines the base managed wrapper over a native conversion-result object, with virtual members
 * that ConversionResult overrides. It controls the native object's lifetime through Dispose and a
 * finalizer, and it reports the native size to the garbage collector. Every operation is forwarded
 * to a DordeRoNativePINVOKE entry point, and a pending native exception is rethrown after each
 * call. Equality and hashing are also delegated to native code: == and Equals compare through the
 * native IsEqual, and GetHashCode caches the native hash.
 */
namespace DordeRo.Converters.Plumbing {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Provides conversion result to user.
/// </summary>
public class IConversionResult : IEquatable<IConversionResult>, IDisposable {
  /// <summary>
  /// Native pointer used by every call; set to zero on disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set while this wrapper must delete the native object; cleared by Dispose or
  /// DetachNativeHandle.
  /// </summary>
  private bool swigCMemOwnBase;
  private int nativeSize;

  /// <summary>
  /// Stores the pointer first so GetMemorySize can use it. Pressure is added only for a non-zero
  /// pointer, with calcMemSize true and a positive size.
  /// </summary>
  internal IConversionResult(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
    {
      if (calcMemSize)
      {
        if ((nativeSize = GetMemorySize()) > 0)
        {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(IConversionResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

    /// <summary>
    /// Finalizer path: releases native state with disposing false when Dispose was never called.
    /// </summary>
    ~IConversionResult() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after disposing stops the finalizer from running Dispose(false)
  /// later.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on the object. Ownership is cleared before the delete and the pointer zeroed
  /// after it, so a second explicit call finds a zero handle and deletes nothing. nativeSize is
  /// reset to 0 for the same reason, so pressure is removed only once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_Plumbing_IConversionResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates a fresh native object, which the chained constructor owns and measures.
  /// </summary>
  public IConversionResult() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_IConversionResult(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void AddTemporaryFolder(string path)  {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_AddTemporaryFolder(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void AddTemporaryFile(string path)  {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_AddTemporaryFile(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool RemoveTemporary(string path)  {
    bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_RemoveTemporary(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void AddResult(string path, bool temporary)  {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_AddResult(swigCPtr, path, temporary);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void AddResultFolder(string path, bool temporary)  {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_AddResultFolder(swigCPtr, path, temporary);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string Source {
    get {
      return GetSource();
    } 
    set {
      SetSource(value);
    } 
  }

  private string GetSource() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_GetSource(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetSource(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_SetSource(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private StringsArray stringsArray = null;
  /// <summary>
  /// Wraps the native path list once and caches it, setting the array's owner to this object; later
  /// reads return the same wrapper.
  /// </summary>
  public virtual StringsArray Paths {
    get {
      if (stringsArray == null) {
	stringsArray = Native_GetPaths();
	stringsArray.owner = this;
      }
      return stringsArray;
    } 
    set {
      SetPaths(value);
    } 
  }

  private  StringsArray Native_GetPaths() {
    StringsArray ret = new StringsArray(DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_GetPaths(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPaths(StringsArray value) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_SetPaths(swigCPtr, StringsArray.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ConversionStatus Status {
    get {
      return GetStatus();
    } 
    set {
      SetStatus(value);
    } 
  }

  private ConversionStatus GetStatus() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_GetStatus(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (ConversionStatus)ret;
  }

  private void SetStatus(ConversionStatus value) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_SetStatus(swigCPtr, (int)value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Maps the native type code to ConversionResultType without range checking.
  /// </summary>
  internal ConversionResultType GetObjectType() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_GetObjectType(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (ConversionResultType)ret;
  }

  /// <summary>
  /// Null is unequal and the same reference is equal; anything else is decided by the == operator,
  /// which asks native IsEqual.
  /// </summary>
  public bool Equals(IConversionResult other) {
    if (other == null) return false;
    if (object.ReferenceEquals(this, other)) return true;
    return this == other;
  }

  /// <summary>
  /// Requires the exact same runtime type, so a base wrapper and a ConversionResult wrapper are
  /// unequal here even when == would call them equal.
  /// </summary>
  public override bool Equals(object obj) {
    if (obj == null) return false;
    if (object.ReferenceEquals(this, obj)) return true;
    if (obj.GetType() != this.GetType()) return false;    
    return Equals(obj as IConversionResult);
  }

  /// <summary>
  /// 0 means not yet computed, so a native hash of exactly 0 is fetched again on every call.
  /// </summary>
  private int hashCode = 0;
  public override int GetHashCode() {
    if (hashCode == 0) { hashCode = GetNativeHashCode(); }
    return hashCode;
  }

  /// <summary>
  /// Two nulls are equal and a single null is unequal; otherwise native IsEqual compares the
  /// underlying objects, not the wrapper references.
  /// </summary>
  public static bool operator ==(IConversionResult obj1, IConversionResult obj2) {
    if (object.ReferenceEquals(obj1, null)) return object.ReferenceEquals(obj2, null);
    if (object.ReferenceEquals(obj2, null)) return false;
    return obj1.IsEqual(obj2); 
  }

  public static bool operator !=(IConversionResult obj1, IConversionResult obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(IConversionResult value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_IsEqual(swigCPtr, IConversionResult.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gives up ownership so Dispose will not delete the native object, and returns the raw pointer
  /// for the caller to manage. The pointer stays set, so this wrapper can still be used.
  /// </summary>
  public virtual IntPtr DetachNativeHandle() {
    swigCMemOwnBase = false;
    return getCPtr(this).Handle;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Size reported by native code, used as a byte count; the constructors turn a positive value
  /// into memory pressure.
  /// </summary>
  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only notifies native code; nothing here updates nativeSize or the registered pressure.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_IConversionResult_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
