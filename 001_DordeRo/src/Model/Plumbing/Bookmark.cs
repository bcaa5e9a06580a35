/*
 * Wraps a native bookmark node and reads its name, page number, hidden flag, type and child count
 * straight from native code on every property access. Children are fetched by index through
 * GetChild, and each call builds a new owning wrapper, so a tree is walked with Count and
 * GetChild. Errors raised during a native call are parked as a pending exception and rethrown
 * right after the call returns.
 */
using System;

namespace DordeRo.Model.Plumbing 
{
	public class Bookmark : SolidObject 
	{
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		private bool swigCMemOwnDerived;
		private int nativeSize;
		/// <summary>
		/// This follows the same lifecycle as the other wrappers: the upcast pointer feeds the
		/// base, and only a non-zero pointer with calcMemSize true registers GC memory pressure.
		/// </summary>
		internal Bookmark(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Bookmark_SWIGSmartPtrUpcast(cPtr), true, false) 
		{
			swigCMemOwnDerived = cMemoryOwn;
			swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
			if (IntPtr.Zero != cPtr) 
			{
				if (calcMemSize) 
				{
					if ((nativeSize = GetMemorySize()) > 0)
						System.GC.AddMemoryPressure(nativeSize);
				}
			}
		}

		internal new static System.Runtime.InteropServices.HandleRef getCPtr(Bookmark obj) {
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
			// The lock keeps two concurrent Dispose calls from both seeing a live handle and
			// owning flag.
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwnDerived) {
					  swigCMemOwnDerived = false;
					  DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Bookmark(swigCPtr);
					}
					swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
				}
				// The base is disposed after this class has released its own pointer, and memory
				// pressure is removed last. Resetting nativeSize to 0 keeps a second call from
				// removing the pressure again.
				base.Dispose(disposing);
				if (nativeSize > 0)
				{
					System.GC.RemoveMemoryPressure(nativeSize);
					nativeSize = 0;
				}
			}
		}

		public string Name
		{
			get { return this.GetName(); }
		}

		private string GetName() {
			string swigResult = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Bookmark_GetName(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return swigResult;
		}

		public Bookmark GetChild(int index) {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Bookmark_GetChild(swigCPtr, index);
			// No range check happens on the managed side. A zero pointer from native code yields
			// null, and every non-null result is a fresh owning wrapper that the caller should
			// dispose.
			Bookmark ret = (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		internal new static Bookmark DynamicCast(SolidObject value) {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Bookmark_DynamicCast(SolidObject.getCPtr(value));
			Bookmark ret = (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public int Count {
			get {
				int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Bookmark_Count_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}

		public int PageNumber {
			get {
				int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Bookmark_PageNumber_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}

		public bool IsHidden {
			get {
				bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Bookmark_IsHidden_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}

		public BookmarkType Type {
			get {
				// The native int is cast without a check, so a value with no matching BookmarkType
				// member still comes through as that number.
				BookmarkType ret = (BookmarkType)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Bookmark_Type_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}

	}
}
