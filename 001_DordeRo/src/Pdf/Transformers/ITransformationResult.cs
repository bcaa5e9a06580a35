/*
 * Wraps a native transformation result, exposing the document it produced, its status code and its
 * type tag, with equality and hashing delegated to native code. The public constructor creates and
 * owns a new native object, while the internal one wraps an existing pointer with caller-chosen
 * ownership. Dispose deletes the native object only when it is owned, then zeroes the handle and
 * removes any GC memory pressure added at construction.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Pdf.Transformers
{
	public class ITransformationResult : IDisposable {
		private HandleRef swigCPtr;
		private bool swigCMemOwnBase;
		private int nativeSize;
		internal ITransformationResult(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
			swigCMemOwnBase = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
			if (IntPtr.Zero != cPtr)
			{
				if(calcMemSize)
				{
					if ((nativeSize = GetMemorySize()) > 0)
					{
						GC.AddMemoryPressure(nativeSize);
					}
				}
			}
		}

		internal static HandleRef getCPtr(ITransformationResult obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// Runs only when Dispose was never called, because Dispose suppresses finalization.
		/// </summary>
		~ITransformationResult() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The lock, together with clearing the ownership flag, the handle and nativeSize, makes
		/// repeated calls skip both deletion and pressure removal.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero ) {
					if (swigCMemOwnBase) {
						swigCMemOwnBase = false;
						DordeRoNativePINVOKE.delete_DordeRo_Pdf_Transformers_ITransformationResult(swigCPtr);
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

		public ITransformationResult() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_ITransformationResult(), true, true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public virtual PdfDocument Document { 
			get {
				return GetDocument();
			} 
		}

		/// <summary>
		/// A zero pointer means there is no document and yields null. Otherwise each read returns a
		/// new PdfDocument wrapper that owns the pointer and records its own memory size.
		/// </summary>
		private PdfDocument GetDocument() {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResult_GetDocument(swigCPtr);
			PdfDocument ret = (cPtr == IntPtr.Zero) ? null : new PdfDocument(cPtr, true, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public virtual DordeRo.Interop.NativeError Status { 
			get {
				return GetStatus();
			} 
		}

		private DordeRo.Interop.NativeError GetStatus() {
			int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResult_GetStatus(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return (DordeRo.Interop.NativeError)ret;
		}

		internal TransformationResultType GetObjectType() {
			int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResult_GetObjectType(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return (TransformationResultType)ret;
		}

		/// <summary>
		/// Equality is decided natively on the two handles, and a null argument is sent as a zero
		/// pointer through getCPtr.
		/// </summary>
		public bool IsEqual(ITransformationResult value) {
			bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResult_IsEqual(swigCPtr, ITransformationResult.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		internal int GetNativeHashCode() {
			int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResult_GetNativeHashCode(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// The returned size is used as a byte count for GC memory pressure, and the constructor
		/// queries it once for a non-zero pointer.
		/// </summary>
		internal int GetMemorySize() {
			int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResult_GetMemorySize(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		internal void OnMemorySizeChanged() {
			DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResult_OnMemorySizeChanged(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
