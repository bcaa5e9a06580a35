/*
 * Wraps a native PDF/A problem record. Each text property (section, severity, description,
 * standard, clause, location) and the Matched flag reads or writes the native object through a
 * DordeRoNativePINVOKE call, then rethrows any exception the native side left pending. The native
 * pointer is held in swigCPtr, and when the wrapper was built as owner it deletes the native
 * object on Dispose or finalization. Equality and hashing are decided natively, so two distinct
 * wrappers can compare equal. The native size is reported to the garbage collector as memory
 * pressure for the wrapper's lifetime.
 */
namespace DordeRo.Pdf.Reports {
using global::System;
using global::System.Runtime.InteropServices;

public class PdfAProblem : IEquatable<PdfAProblem>
, IDisposable
{
	/// <summary>
	/// Handle to the native object, so the wrapper stays reachable during each native call; reset
	/// to a zero pointer once disposed.
	/// </summary>
	private HandleRef swigCPtr;
	/// <summary>
	/// True only when this wrapper must delete the native object. It is cleared before the delete
	/// call, so a second Dispose cannot delete again.
	/// </summary>
	private bool swigCMemOwnBase;
	/// <summary>
	/// Bytes added as GC memory pressure at construction. It is zero when none was added or after
	/// Dispose removed it.
	/// </summary>
	private int nativeSize;
	/// <summary>
	/// Cached native hash, where zero means not yet computed, so an object whose native hash is
	/// zero is asked again on every call.
	/// </summary>
	private int hashCode;

	/// <summary>
	/// A zero cPtr skips the size query, and with calcMemSize false no pressure is added, leaving
	/// Dispose none to remove. Only a positive size is registered: for example, 512 adds 512 bytes
	/// of pressure and stores 512 for later removal.
	/// </summary>
	internal PdfAProblem(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) 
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

	/// <summary>
	/// A null wrapper maps to a zero handle, so native calls receive a null pointer rather than
	/// failing here on a null dereference.
	/// </summary>
	internal static HandleRef getCPtr(PdfAProblem obj) 
	{
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) 
			  : obj.swigCPtr;
	}

	~PdfAProblem() 
	{
		Dispose(false);
	}

	public void Dispose() 
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}


	/// <summary>
	/// Runs under a lock on the wrapper, so a finalizer and an explicit Dispose cannot both
	/// release. The disposing flag is not consulted, so both paths do the same work. A non-owning
	/// wrapper only forgets its pointer.
	/// </summary>
	protected virtual void Dispose(bool disposing) 
	{
		lock(this) 
		{
		  if(swigCPtr.Handle != IntPtr.Zero) 
		  {
			if (swigCMemOwnBase) {
			  swigCMemOwnBase = false;
			  DordeRoNativePINVOKE.delete_DordeRo_Pdf_Reports_PdfAProblem(swigCPtr);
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

	public string Section {
		get {
			return GetSection();
		}
	}

	private string GetSection() {
		// Every read goes to the native object; nothing is cached on the managed side.
		string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblem_GetSection(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public string Severity {
		get {
			return GetSeverity();
		}
	}

	private string GetSeverity() {
		string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblem_GetSeverity(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public string Description {
		get {
			return GetDescription();
		}
	}

	private string GetDescription() {
		string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblem_GetDescription(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public string Standard {
		get {
			return GetStandard();
		}
	}

	private string GetStandard() {
		string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblem_GetStandard(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public string Clause {
		get {
			return GetClause();
		}
	}

	private string GetClause() {
		string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblem_GetClause(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public string Location {
		get {
			return GetLocation();
		}
	}

	private string GetLocation() {
		string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblem_GetLocation(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblem_ToString(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null is never equal. Otherwise the == operator decides, and it asks the native side.
  /// </summary>
  public bool Equals(PdfAProblem other)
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
    // Exact runtime types must match, so an instance of a derived type is never equal to a base
    // instance.
    if(obj.GetType() != this.GetType())
    {
      return false;
    }

    return Equals((PdfAProblem)obj);
  }

  public override int GetHashCode()
  {
    if (hashCode == 0)
    {
      hashCode = GetNativeHashCode();
    }
    return hashCode;
  }

  /// <summary>
  /// Two nulls are equal and one null is not. Two non-null wrappers, even over different native
  /// pointers, are compared by native IsEqual.
  /// </summary>
  public static bool operator ==(PdfAProblem obj1, PdfAProblem obj2)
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

  public static bool operator !=(PdfAProblem obj1, PdfAProblem obj2)
  {
    return !(obj1 == obj2);
  }

  private bool IsEqual(PdfAProblem value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblem_IsEqual(swigCPtr, PdfAProblem.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblem_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblem_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only notifies the native object; nativeSize and the registered pressure are left unchanged.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblem_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

	/// <summary>
	/// Unlike the text properties, this flag can also be written, and the value is stored on the
	/// native object.
	/// </summary>
	public bool Matched {
    set {
      DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblem_Matched_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Reports_PdfAProblem_Matched_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
