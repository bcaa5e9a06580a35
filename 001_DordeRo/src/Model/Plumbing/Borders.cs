/*
 * Wraps a native set of four border line styles and is the root of its own dispose chain: it
 * implements IDisposable and has a finalizer as backup. Each side accessor asks native code for a
 * LineStyle and wraps it in a new owning object, so repeated reads give separate wrappers. IsEqual
 * and GetNativeHashCode hand comparison and hashing to native code. GetMemorySize supplies the GC
 * memory pressure that is added at construction and removed on dispose.
 */
using System;

namespace DordeRo.Model.Plumbing 
{
	public class Borders : IDisposable 
	{
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		private bool swigCMemOwnBase;
		/// <summary>
		/// This holds the bytes reported to the GC as memory pressure. It stays 0 when the size
		/// query is skipped or returns zero or less.
		/// </summary>
		private int nativeSize;
		internal Borders(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) 
		{
			swigCMemOwnBase = cMemoryOwn;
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

		internal static System.Runtime.InteropServices.HandleRef getCPtr(Borders obj) {
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~Borders() 
		{
			// The disposing flag is not consulted in Dispose(bool), so finalization frees an owned
			// native object exactly as an explicit Dispose would.
			Dispose(false);
		}

		public void Dispose() 
		{
			Dispose(true);
			// After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) 
		{
			lock(this) 
			{
				if (swigCPtr.Handle != IntPtr.Zero) 
				{
					// Only an owning wrapper deletes the native object; a non-owning one just
					// forgets the handle.
					if (swigCMemOwnBase) 
					{
						swigCMemOwnBase = false;
						DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Borders(swigCPtr);
					}
					swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
				}
				if (nativeSize > 0)
				{
					System.GC.RemoveMemoryPressure(nativeSize);
					nativeSize = 0;
				}
			}
		}

		public LineStyle Left
		{
			get { return this.GetLeft(); }
		}

		private LineStyle GetLeft() {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Borders_GetLeft(swigCPtr);
			// Each read returns a new wrapper that owns the pointer it was given, or null when
			// native code returns zero.
			LineStyle ret = (cPtr == IntPtr.Zero) ? null : new LineStyle(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public LineStyle Top
		{
			get { return this.GetTop(); }
		}

		private LineStyle GetTop() {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Borders_GetTop(swigCPtr);
			LineStyle ret = (cPtr == IntPtr.Zero) ? null : new LineStyle(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public LineStyle Right
		{
			get { return this.GetRight(); }
		}

		private LineStyle GetRight() {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Borders_GetRight(swigCPtr);
			LineStyle ret = (cPtr == IntPtr.Zero) ? null : new LineStyle(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public LineStyle Bottom
		{
			get { return this.GetBottom(); }
		}

		private LineStyle GetBottom() {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Borders_GetBottom(swigCPtr);
			LineStyle ret = (cPtr == IntPtr.Zero) ? null : new LineStyle(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public bool IsEqual(Borders value) {
			// A null argument is sent as a zero handle rather than throwing on the managed side.
			bool swigResult = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Borders_IsEqual(swigCPtr, Borders.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return swigResult;
		}

		internal int GetNativeHashCode() {
			int swigResult = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Borders_GetNativeHashCode(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return swigResult;
		}

		/// <summary>
		/// The constructor calls this before any other member is used, so a pending exception
		/// raised here surfaces from the constructor.
		/// </summary>
		internal int GetMemorySize() {
			int swigResult = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Borders_GetMemorySize(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return swigResult;
		}

		internal void OnMemorySizeChanged() {
			DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Borders_OnMemorySizeChanged(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

	}
}
