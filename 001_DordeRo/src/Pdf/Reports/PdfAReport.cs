/*
 * Wraps a native PdfA report, opened from a path, and exposes its PdfAResult entries keyed by
 * string through read-only, dictionary-style members. The results collection is fetched from
 * native code on first use and cached, and the dictionary-style members all go through that cached
 * copy. Count, Encrypted, MissingStructTreeRoot, Mode and ApplicationName are read from native
 * code on every access. Equality and hashing are decided by native calls. The native object's size
 * is reported to the garbage collector as memory pressure from construction until Dispose or
 * finalization.
 */
namespace DordeRo.Pdf.Reports {
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class PdfAReport : IEquatable<PdfAReport>, global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<KeyValuePair<string, PdfAResult>>, IDisposable
 {
	private HandleRef swigCPtr;
	/// <summary>
	/// Cleared before the native delete, so the report is deleted at most once.
	/// </summary>
	private bool swigCMemOwnBase;
	/// <summary>
	/// Bytes added as GC memory pressure, or zero or less when none was added, so Dispose removes
	/// exactly the amount that was added, and only once.
	/// </summary>
	private int nativeSize;
	/// <summary>
	/// Cached results wrapper; null until GetResults first runs.
	/// </summary>
	private PdfAResultsCollection childrenCollection;
	/// <summary>
	/// Cached native hash; 0 means not yet fetched.
	/// </summary>
	private int hashCode;
	/// <summary>
	/// Memory pressure is added only for a nonzero pointer, when calcMemSize is true and the native
	/// size is positive. Example: a native size of 0 leaves nativeSize at 0 and adds nothing.
	/// </summary>
	internal PdfAReport(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
		swigCMemOwnBase = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
		if (IntPtr.Zero != cPtr)
		{
			if (calcMemSize && (nativeSize = GetMemorySize()) > 0)
			{
				GC.AddMemoryPressure(nativeSize);
			}

		}

	}

	internal static HandleRef getCPtr(PdfAReport obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	~PdfAReport() {
		Dispose(false);
	}

	public void Dispose() {
		Dispose(true);
		global::System.GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing) {
		lock(this) {
			if (swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwnBase) {
					swigCMemOwnBase = false;
					DordeRoNativePINVOKE.delete_DordeRo_Pdf_Reports_PdfAReport(swigCPtr);
				}
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}

			// Runs whether or not the report was owned, because pressure is added independently of
			// ownership; zeroing nativeSize stops a second Dispose from removing it again.
			if (nativeSize > 0)
			{
				GC.RemoveMemoryPressure(nativeSize);
				nativeSize = 0;
			}

		}
	}

  /// <summary>
  /// The new native report is owned by this wrapper and has its memory size measured.
  /// </summary>
  public PdfAReport(string path) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Reports_PdfAReport(path), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfAResultsCollection Results {
    get {
      return GetResults();
    }
  } 

  public bool IsReadOnly {
    get {
      return true;
    }
  }

  public bool TryGetValue(string key, out PdfAResult value) {
    return GetResults().TryGetValue(key, out value);
  }

  public System.Collections.Generic.ICollection<string> Keys {
    get {
       return (GetResults().Keys);
    }
  }

  public System.Collections.Generic.ICollection<PdfAResult> Values {
    get {
       return (GetResults().Values);
    }
  }

  public bool Contains(System.Collections.Generic.KeyValuePair<string, PdfAResult> item) {
    return GetResults().Contains(item);
  }

  public void CopyTo(System.Collections.Generic.KeyValuePair<string, PdfAResult>[] array) {
    GetResults().CopyTo(array);
  }

  public void CopyTo(System.Collections.Generic.KeyValuePair<string, PdfAResult>[] array, int arrayIndex) {
    GetResults().CopyTo(array, arrayIndex);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return (GetResults().GetEnumerator());
  }

  global::System.Collections.Generic.IEnumerator<KeyValuePair<string, PdfAResult>> global::System.Collections.Generic.IEnumerable<KeyValuePair<string, PdfAResult>>.GetEnumerator() {
    return (GetResults().GetEnumerator());
  }

  /// <summary>
  /// The first call fetches and caches the collection, and later calls return the same instance.
  /// Setting owner gives the collection a reference back to this report, keeping the report
  /// reachable while the collection is, since the collection was created without owning its native
  /// memory.
  /// </summary>
  private PdfAResultsCollection GetResults() {
    if (childrenCollection == null) {
       childrenCollection = Native_GetResults();
       childrenCollection.owner = this;
    }

    return childrenCollection;
  }

  private PdfAResultsCollection Native_GetResults() {
    PdfAResultsCollection ret = new PdfAResultsCollection(DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAReport_GetResults(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new StringsArray that owns its native data, unlike Results, which is
  /// cached.
  /// </summary>
  public StringsArray GetKeys() {
    StringsArray ret = new StringsArray(DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAReport_GetKeys(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Save(string path) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAReport_Save(swigCPtr, path);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string ApplicationName {
    get {
      return GetApplicationName();
    }
  } 

  private string GetApplicationName() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAReport_GetApplicationName(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

	/// <summary>
	/// Null is never equal. After the reference check, equality is decided natively through
	/// operator ==.
	/// </summary>
	public bool Equals(PdfAReport other)
	{
		if (ReferenceEquals(other, null))
			return false;
		if (ReferenceEquals(this, other))
			return true;
		return this == other;
	}
	
	public override bool Equals(Object obj)
	{
		if (obj == null)
			return false;
		if (ReferenceEquals(this, obj))
			return true;
		// Requires an exact type match, so an instance of a derived type never equals a base
		// instance here.
		if (obj.GetType() != GetType())
			return false;
		return Equals((PdfAReport)obj);
	}
	    
	/// <summary>
	/// A native hash of 0 cannot be told apart from "not fetched", so such a report queries native
	/// code again on every call.
	/// </summary>
	public override int GetHashCode()
	{
		if(hashCode == 0)
			hashCode = GetNativeHashCode();
		return hashCode;
	}
	
	
	/// <summary>
	/// The casts to object avoid recursing into this operator. Two nulls are equal, exactly one
	/// null is not, and otherwise IsEqual asks native code.
	/// </summary>
	public static bool operator == (PdfAReport obj1, PdfAReport obj2)
	{
		if ((object) obj1 == null)
			return ((object) obj2 == null);
		if ((object) obj2 == null)
			return false;
		return obj1.IsEqual(obj2);
	}
	
	public static bool operator != (PdfAReport obj1, PdfAReport obj2)
	{
		return !(obj1 == obj2);
	}
	
	private bool IsEqual(PdfAReport value) {
	 bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAReport_IsEqual(swigCPtr, PdfAReport.getCPtr(value));
	 if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	 return ret;
	}
	
	internal int GetNativeHashCode() {
	 int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAReport_GetNativeHashCode(swigCPtr);
	 if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	 return ret;
	}
	
	internal int GetMemorySize() {
	 int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAReport_GetMemorySize(swigCPtr);
	 if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	 return ret;
	}
	
	internal void OnMemorySizeChanged() {
	 DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAReport_OnMemorySizeChanged(swigCPtr);
	 if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}
	
	/// <summary>
	/// Read natively on each access, not through the cached Results.
	/// </summary>
	public int Count {
	 get {
	   int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAReport_Count_get(swigCPtr);
	   if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	   return ret;
	 } 
	}
	
	public bool Encrypted {
	 get {
	   bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAReport_Encrypted_get(swigCPtr);
	   if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	   return ret;
	 } 
	}
	
	public bool MissingStructTreeRoot {
	 get {
	   bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAReport_MissingStructTreeRoot_get(swigCPtr);
	   if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	   return ret;
	 } 
	}
	
	/// <summary>
	/// The native int is cast to ValidationMode without a range check, so an unlisted value passes
	/// through as a bare number.
	/// </summary>
	public DordeRo.Plumbing.ValidationMode Mode {
	 get {
	   int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAReport_Mode_get(swigCPtr);
	   if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	   return (DordeRo.Plumbing.ValidationMode)ret;
	 } 
	}
	
}

}
