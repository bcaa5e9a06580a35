/*
 * Wraps a native PDF/A validation result behind a managed handle and exposes its problem classes
 * as a read-only, string-keyed collection. The constructor registers the native object's reported
 * size as GC memory pressure. Dispose, whether called directly or from the finalizer, deletes the
 * native object when this wrapper owns it and then removes that pressure. The dictionary-style
 * members all go through GetClasses, which fetches the native classes collection once and caches
 * it. Every native call is followed by a SWIGPendingException check, so an error raised natively
 * surfaces as a managed exception from the calling member.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Pdf.Reports {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>Class containing the validation result for a selected document.</para>
/// </summary>
public class PdfAResult : IEquatable<PdfAResult>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>>, IDisposable {
    /// <summary>
    /// Handle to the native object. Dispose replaces it with a zero handle, which is how later
    /// calls know the native side is already gone.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object. It is cleared before the delete call,
    /// so a repeated Dispose cannot delete twice.
    /// </summary>
    private bool swigCMemOwnBase;
    /// <summary>
    /// Bytes reported to the GC as memory pressure, or zero when none was added, so Dispose removes
    /// only what was actually added.
    /// </summary>
    private int nativeSize;
    /// <summary>
    /// Filled on the first GetClasses call and reused after that.
    /// </summary>
    private PdfAProblemClassesCollection resultMap;
    /// <summary>
    /// Cached native hash, where 0 means it has not been fetched yet.
    /// </summary>
    private int hashCode;

    internal PdfAResult(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);

      // A null native pointer is never asked for its size, so no pressure is added for it;
      // calcMemSize set to false skips the query as well.
      if (IntPtr.Zero != cPtr) {
        if (calcMemSize) {
          //* Get approx. memory usage
          if ((nativeSize = this.GetMemorySize()) > 0) {
            GC.AddMemoryPressure(nativeSize);
          }
        }
      }
    }

    /// <summary>
    /// Null maps to a zero handle, so Compare and IsEqual can pass a missing argument through to
    /// native code.
    /// </summary>
    internal static HandleRef getCPtr(PdfAResult obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~PdfAResult() {
      Dispose(false);
    }

    /// <summary>
    ///   <para>Destroy the instance, releasing the native memory.</para>
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // Serialises concurrent Dispose calls, so the delete and the pressure removal each happen at
      // most once.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            DordeRoNativePINVOKE.delete_DordeRo_Pdf_Reports_PdfAResult(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Reached even when the handle was already zero, but nativeSize is reset to 0 afterwards,
        // so the pressure is removed only once.
        if (nativeSize > 0) {
          //* Update memory usage
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        }
      }
    }

    public PdfAProblemClassesCollection Classes {
      get {
        return this.GetClasses();
      }
    }

    //* Read only
    public bool IsReadOnly {
      get {
        // Always true, because this class offers no member that adds or removes classes.
        return true;
      }
    }

    public bool TryGetValue(string key, out PdfAProblemClass value) {
      return GetClasses().TryGetValue(key, out value);
    }

    public System.Collections.Generic.ICollection<string> Keys {
      get {
        return GetClasses().Keys;
      }
    }

    public System.Collections.Generic.ICollection<PdfAProblemClass> Values {
      get {
        return GetClasses().Values;
      }
    }

    public bool Contains(System.Collections.Generic.KeyValuePair<string, PdfAProblemClass> item) {
      return GetClasses().Contains(item);
    }

    public void CopyTo(System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>[] array) {
      GetClasses().CopyTo(array);
    }

    public void CopyTo(System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>[] array, int arrayIndex) {
      this.GetClasses().CopyTo(array, arrayIndex);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return this.GetClasses().GetEnumerator();
    }

    System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>> System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, PdfAProblemClass>>.GetEnumerator() {
      return this.GetClasses().GetEnumerator();
    }

    /// <summary>
    /// Fetches the native collection on the first call, records this result as its owner, and
    /// returns that same instance on every later call.
    /// </summary>
    private PdfAProblemClassesCollection GetClasses() {
      if (resultMap == null) {
        resultMap = Native_GetClasses();
        resultMap.owner = this;
      }
      return resultMap;
    }

    //* Getter of classes (native code)
    private PdfAProblemClassesCollection Native_GetClasses() {
      PdfAProblemClassesCollection ret = new PdfAProblemClassesCollection(DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResult_GetClasses(swigCPtr), false);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public StringsArray GetKeys() {
      StringsArray ret = new StringsArray(DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResult_GetKeys(swigCPtr), true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Both handles go to native code, and a null other becomes a zero handle. The report text is
    /// built natively, with showWarnings passed through unchanged.
    /// </summary>
    public string Compare(PdfAResult other, bool showWarnings) {
      string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResult_Compare(swigCPtr, PdfAResult.getCPtr(other), showWarnings);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    //* Equality operators
    public bool Equals(PdfAResult other) {
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return this == other;
    }

    public override bool Equals(object obj) {
      if (obj == null) return false;
      if (ReferenceEquals(this, obj)) return true;
      // Requires exactly the same runtime type, so a subclass instance never equals a base
      // instance through this overload.
      if (obj.GetType() != this.GetType()) return false;
      return Equals((PdfAResult)obj);
    }

    /// <summary>
    /// A native hash of 0 looks the same as "not cached", so for such an object the native call
    /// repeats on every GetHashCode.
    /// </summary>
    public override int GetHashCode() {
      //* Due to immutability, hashcode is always the same.
      if (this.hashCode == 0){
        this.hashCode = GetNativeHashCode();
      }
      return this.hashCode;
    }

    /// <summary>
    /// Two nulls are equal and a single null is unequal. Otherwise native IsEqual decides, not
    /// reference identity, so two distinct wrappers of equal native results compare equal.
    /// </summary>
    public static bool operator == (PdfAResult obj1, PdfAResult obj2) {
      if (((object)obj1) == null)
        return ((object)obj2) == null;
      if (((object)obj2) == null)
        return false;
      return obj1.IsEqual(obj2);
    }

    public static bool operator != (PdfAResult obj1, PdfAResult obj2) {
      return !(obj1 == obj2);
    }

    private bool IsEqual(PdfAResult value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResult_IsEqual(swigCPtr, PdfAResult.getCPtr(value));
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    internal int GetNativeHashCode() {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResult_GetNativeHashCode(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    internal int GetMemorySize() {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResult_GetMemorySize(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    internal void OnMemorySizeChanged() {
      DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResult_OnMemorySizeChanged(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Read from the native object directly, not from the cached Classes collection.
    /// </summary>
    public int Count {
      get {
        int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResult_Count_get(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// <para>Obtaining information whether input document is password protected.</para>
    /// </summary>
    public bool Encrypted {
      get {
        bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResult_Encrypted_get(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// <para>Document is missing StructTreeRoot.</para>
    /// </summary>
    public bool MissingStructTreeRoot {
      get {
        bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAResult_MissingStructTreeRoot_get(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
}
}
