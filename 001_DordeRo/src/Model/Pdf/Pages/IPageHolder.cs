/*
 * Wraps a native page-holder object behind a handle. Each property and method calls a
 * DordeRoNativePINVOKE entry point, then rethrows any exception the native side left in
 * SWIGPendingException. The wrapper also keeps the garbage collector's memory pressure in step
 * with the native object's reported size: it adds pressure at construction, refreshes it after the
 * thumbnail calls, and removes it on dispose. Equality and hashing are delegated to native IsEqual
 * and GetNativeHashCode, so two distinct wrappers over equal native objects compare equal.
 */
namespace DordeRo.Model.Pdf.Pages
{
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;

#pragma warning disable 1591

public class IPageHolder : IEquatable<IPageHolder>, IDisposable {
	/// <summary>
	/// Handle to the native object; Dispose replaces it with a zero handle, so calls made after
	/// disposal pass a zero pointer to native code.
	/// </summary>
	private HandleRef swigCPtr;
	/// <summary>
	/// True when this wrapper must delete the native object on dispose; it is cleared before the
	/// delete so a second Dispose cannot delete again.
	/// </summary>
	private bool swigCMemOwnBase;
	/// <summary>
	/// Bytes currently reported through GC.AddMemoryPressure; every refresh removes the old amount
	/// before adding the new one, so the added and removed totals stay balanced.
	/// </summary>
	private int nativeSize;
	/// <summary>
	/// Cached hash where 0 means not yet computed, so a native hash of 0 is fetched again on every
	/// call.
	/// </summary>
	private int hashCode = 0;

	/// <summary>
	/// Memory size is queried only for a non-zero pointer with calcMemSize true; otherwise
	/// nativeSize stays 0 until GenerateThumbnail, Thumbnail or the ThumbnailGenerated setter
	/// refreshes it.
	/// </summary>
	internal IPageHolder(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
		swigCMemOwnBase = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
		if (IntPtr.Zero != cPtr)
		{
			if (calcMemSize)
			{
				nativeSize = GetMemorySize();
				if (nativeSize > 0)
					System.GC.AddMemoryPressure(nativeSize);
			}
		}
	}

	/// <summary>
	/// Yields a zero handle for null, so native calls such as IsEqual or a collection Add receive a
	/// null pointer rather than failing here.
	/// </summary>
	internal static HandleRef getCPtr(IPageHolder obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	~IPageHolder() {
		Dispose(false);
	}

	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The lock keeps the finalizer and an explicit Dispose from both deleting the native object;
	/// disposing is not consulted, so both paths release the same way.
	/// </summary>
	protected virtual void Dispose(bool disposing) {
		lock(this) {
			if (swigCPtr.Handle!=IntPtr.Zero)
			{
				if (swigCMemOwnBase)
				{
					swigCMemOwnBase = false;
					DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_IPageHolder(swigCPtr);
				}
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			// Pressure is removed even if the handle was already zero, and nativeSize is zeroed so
			// a repeated Dispose removes nothing more.
			if(nativeSize>0)
			{
				GC.RemoveMemoryPressure(nativeSize);
				nativeSize = 0;
			}
		}
	}

	/// <summary>
	/// Generating a thumbnail can change the native size, so the old pressure is swapped for the
	/// new GetMemorySize value; this bookkeeping runs before the pending-exception check.
	/// </summary>
	public virtual void GenerateThumbnail() {
		DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_GenerateThumbnail(swigCPtr);
		if (nativeSize > 0)
			System.GC.RemoveMemoryPressure(nativeSize);
		nativeSize = GetMemorySize();
		if (nativeSize > 0)
			System.GC.AddMemoryPressure(nativeSize);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// The clone wrapper is created without ownership, so disposing it does not delete the native
	/// object it points to.
	/// </summary>
	public virtual IPageHolder Clone() {
		IPageHolder ret = DordeRoNativePINVOKE.makeIPageHolder(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_Clone(swigCPtr), false);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public virtual int Rotation {
		get {
			return GetRotation();
		}
		set {
			SetRotation(value);
		}
	}

	private int GetRotation() {
		int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_GetRotation(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	private void SetRotation(int value) {
		DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_SetRotation(swigCPtr, value);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

	public override string ToString() {
		string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_ToString(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public PagesModelBase GetModel() {
		IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_GetModel(swigCPtr);
		// The returned model wrapper owns its native object and computes its own memory pressure;
		// a zero pointer yields null.
		PagesModelBase ret = (cPtr == IntPtr.Zero) ? null : new PagesModelBase(cPtr, true, true);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public System.Drawing.Bitmap Thumbnail {
		get {
			return GetThumbnail();
		}
	}

	/// <summary>
	/// Memory pressure is refreshed after the native fetch, as in GenerateThumbnail; the interop
	/// bitmap is converted with ToSystemBitmap and disposed before return, so callers only ever
	/// hold the System.Drawing.Bitmap.
	/// </summary>
	private System.Drawing.Bitmap GetThumbnail() {
		DordeRo.Interop.Bitmap tmpObj = new DordeRo.Interop.Bitmap(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_GetThumbnail(swigCPtr), true, true);
		if (nativeSize > 0)
			System.GC.RemoveMemoryPressure(nativeSize);
		nativeSize = GetMemorySize();
		if (nativeSize > 0)
			System.GC.AddMemoryPressure(nativeSize);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		Bitmap tmpSizeR = tmpObj.ToSystemBitmap();
		tmpObj.Dispose();
		return tmpSizeR;
	}

	public SizeF Size {
		get {
			return GetSize();
		}
	}

	/// <summary>
	/// The native size is read through getX and getY into a System.Drawing.SizeF, and the interop
	/// wrapper is disposed; for example X 612 and Y 792 give SizeF(612, 792).
	/// </summary>
	private SizeF GetSize() {
		DordeRo.Interop.SizeF tmpObj = new DordeRo.Interop.SizeF(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_GetSize(swigCPtr), true, true);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		SizeF tmp = new SizeF(tmpObj.getX(),tmpObj.getY());
		tmpObj.Dispose();
		return tmp;
	}

	internal PageHolderType GetObjectType() {
		// The native integer is cast straight to PageHolderType with no range check.
		PageHolderType ret = (PageHolderType)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_GetObjectType(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	#region comparers

	/// <summary>
	/// Null and same-reference cases are settled here; any other pair goes through operator== to
	/// native IsEqual.
	/// </summary>
	public bool Equals(IPageHolder other)
	{
		if (other == null)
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
	
		// Requires an exact runtime type match, although Equals(IPageHolder) and operator== do not
		// check the type.
		if (obj.GetType() != this.GetType())
			return false;
	
		return Equals((IPageHolder)obj);
	}
	
	public override int GetHashCode()
	{
		if (hashCode == 0)
			hashCode = GetNativeHashCode();
	
		return hashCode;
	}
	
	/// <summary>
	/// Two nulls are equal and one null is unequal, so only non-null pairs reach native code.
	/// </summary>
	public static bool operator==(IPageHolder obj1, IPageHolder obj2)
	{
		if (ReferenceEquals(obj1, null))
			return ReferenceEquals(obj2, null);
	
		if (ReferenceEquals(obj2, null))
			return false;
		
		return obj1.IsEqual(obj2);
	}
	
	public static bool operator!=(IPageHolder obj1, IPageHolder obj2)
	{
		return !(obj1 == obj2);
	}

	private bool IsEqual(IPageHolder value) {
		bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_IsEqual(swigCPtr, IPageHolder.getCPtr(value));
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	internal int GetNativeHashCode() {
		int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_GetNativeHashCode(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	/// <summary>
	/// Feeds the memory-pressure bookkeeping; a result of 0 or less adds no pressure.
	/// </summary>
	internal int GetMemorySize() {
		int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_GetMemorySize(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	internal void OnMemorySizeChanged() {
		DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_OnMemorySizeChanged(swigCPtr);
		if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

	public float Width {
		get {
			float ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_Width_get(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
	}

	public float Height {
		get {
			float ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_Height_get(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
	}

	public int CurrentIndex {
		get {
			int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_CurrentIndex_get(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
	}

	#endregion

	#region variables

	public bool Visible
	{
		get
		{
			bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_Visible_get(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
		set
		{
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_Visible_set(swigCPtr, value);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
	}

	public int TargetID
	{
		get
		{
			int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_TargetID_get(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
		set
		{
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_TargetID_set(swigCPtr, value);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
	}

	public bool ThumbnailGenerated
	{
		get
		{
			bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_ThumbnailGenerated_get(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
		set
		{			
			// Changing the flag can change the native size, so pressure is refreshed before the
			// pending-exception check.
			DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageHolder_ThumbnailGenerated_set(swigCPtr, value);
			if (nativeSize > 0)
				GC.RemoveMemoryPressure(nativeSize);
			nativeSize = GetMemorySize();
			if (nativeSize > 0)
				GC.AddMemoryPressure(nativeSize);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
	}

	#endregion
}

}
