/*
 * Wraps a native group of PDF/A problems that can be enumerated as PdfAProblem items, indexed,
 * counted and compared with another group. Enumeration, Problems and the indexer share one
 * PdfAProblemsCollection, fetched from the native object on first use and then cached. That
 * collection does not own its native memory and keeps a reference back to this group. Lifetime,
 * memory pressure, equality and hashing follow the same native-pointer pattern as PdfAProblem:
 * only an owning wrapper deletes its native object, and equality is decided by a native call.
 */
namespace DordeRo.Pdf.Reports {
using global::System;
using global::System.Runtime.InteropServices;

public class PdfAProblemClass : IEquatable<PdfAProblemClass>, global::System.Collections.IEnumerable
    , global::System.Collections.Generic.IEnumerable<PdfAProblem>
, IDisposable
{
	private HandleRef swigCPtr;
	private bool swigCMemOwnBase;
	private int nativeSize;
	/// <summary>
	/// Filled on first use by GetPdfAProblems and reused afterwards, so every enumeration and
	/// indexer read goes through the same wrapper.
	/// </summary>
	private PdfAProblemsCollection childrenCollection;
	private int hashCode;

	internal PdfAProblemClass(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) 
	{
		swigCMemOwnBase = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
		if(IntPtr.Zero != cPtr) {
		  if(calcMemSize) {
		  if ((nativeSize = GetMemorySize()) > 0)
		  {
			GC.AddMemoryPressure(nativeSize);
		  }
		  	}
		}
	}

	internal static HandleRef getCPtr(PdfAProblemClass obj) 
	{
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) 
			  : obj.swigCPtr;
	}

	~PdfAProblemClass() 
	{
		Dispose(false);
	}

	public void Dispose() 
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}


	/// <summary>
	/// Locked so only one release happens. childrenCollection is neither disposed nor cleared here.
	/// </summary>
	protected virtual void Dispose(bool disposing) 
	{
		lock(this) 
		{
		  if(swigCPtr.Handle != IntPtr.Zero) 
		  {
			if (swigCMemOwnBase) {
			  swigCMemOwnBase = false;
			  DordeRoNativePINVOKE.delete_DordeRo_Pdf_Reports_PdfAProblemClass(swigCPtr);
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
  /// Both enumerators come from the cached problems collection, so enumerating does not fetch a new
  /// native collection each time.
  /// </summary>
  global::System.Collections.Generic.IEnumerator<PdfAProblem> global::System.Collections.Generic.IEnumerable<PdfAProblem>.GetEnumerator() {
    return GetPdfAProblems().GetEnumerator();
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return GetPdfAProblems().GetEnumerator();
  }

	/// <summary>
	/// The chained constructor runs first, so the native object is created, owned and sized before
	/// the pending-exception check.
	/// </summary>
	public PdfAProblemClass() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Reports_PdfAProblemClass(), true) {
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

	public PdfAProblemsCollection Problems {
		get {
			return GetPdfAProblems();
		}
	}

	/// <summary>
	/// Index range checks are left to the problems collection's own indexer.
	/// </summary>
	public PdfAProblem this[int index] {
		get {
			return GetPdfAProblems()[index];
		}
	}

	/// <summary>
	/// Setting owner keeps this group reachable for as long as the collection is. This matters
	/// because the collection wraps memory it does not own.
	/// </summary>
	private PdfAProblemsCollection GetPdfAProblems() {
		if (childrenCollection == null) {
			childrenCollection = Native_GetPdfAProblems();
			childrenCollection.owner = this;
		}
		return childrenCollection;
	}

	private PdfAProblemsCollection Native_GetPdfAProblems() {
		// Ownership is passed as false, so disposing the collection wrapper never deletes the
		// native collection.
		PdfAProblemsCollection ret = new PdfAProblemsCollection(DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClass_GetPdfAProblems(swigCPtr), false);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	/// <summary>
	/// A null other is sent as a zero pointer. The returned text and the effect of showWarnings are
	/// produced natively.
	/// </summary>
	public string Compare(PdfAProblemClass other, bool showWarnings) {
		string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClass_Compare(swigCPtr, PdfAProblemClass.getCPtr(other), showWarnings);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

  public bool Equals(PdfAProblemClass other)
  {
    if (ReferenceEquals(other, null))
		{
      return false;
    }
    if (ReferenceEquals(this, other))
    {
      return true;
    }

    return this == other;
  }

  public override bool Equals(object obj)
  {
    if (obj == null)
    {
      return false;
    }
    if (ReferenceEquals(this, obj))
    {
      return true;
    }
    if(obj.GetType() != this.GetType())
    {
      return false;
    }

    return Equals((PdfAProblemClass)obj);
  }

  /// <summary>
  /// Computed once natively and cached. A cached zero counts as not yet computed, so it is fetched
  /// again.
  /// </summary>
  public override int GetHashCode()
  {
    if (hashCode == 0)
    {
      hashCode = GetNativeHashCode();
    }
    return hashCode;
  }

  public static bool operator ==(PdfAProblemClass obj1, PdfAProblemClass obj2)
  {
    if (ReferenceEquals(obj1, null)) 
    {
      if(ReferenceEquals(obj2, null)) 
      {
        return true;
      }
      return false;
    } 
    else if (ReferenceEquals(obj2, null)) 
    {
      return false;
    }
    else {
      return obj1.IsEqual(obj2);
    }
  }

  public static bool operator !=(PdfAProblemClass obj1, PdfAProblemClass obj2)
  {
    return !(obj1 == obj2);
  }

  private bool IsEqual(PdfAProblemClass value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClass_IsEqual(swigCPtr, PdfAProblemClass.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClass_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClass_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClass_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

	/// <summary>
	/// Read from the native object on each access, not from the cached collection.
	/// </summary>
	public int Count {
		get {
			int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblemClass_Count_get(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
	}

}

}
