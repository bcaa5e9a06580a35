/*
 * Wraps a native recognition transformer in a managed class derived from PdfTransformer,
 * forwarding each property and the Recognize call to a native entry point through the handle in
 * swigCPtr. The constructor passes the upcast pointer to the base class and keeps its own handle
 * and ownership flag. Dispose therefore deletes the derived native object first and then lets the
 * base clean up. After every native call the pending-exception flag is checked, and any stored
 * exception is rethrown as a .NET exception. A positive native size is reported to the GC as
 * memory pressure and withdrawn on dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Pdf.Transformers
{
	public class IRecognize : PdfTransformer {
		private HandleRef swigCPtr;
		private bool swigCMemOwnDerived;
		private int nativeSize;
		/// <summary>
		/// The base gets the upcast pointer with ownership but with size calculation off, so memory
		/// pressure for this object is added only here. A zero pointer skips the size query
		/// entirely.
		/// </summary>
		internal IRecognize(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_SWIGSmartPtrUpcast(cPtr), true, false) {
			swigCMemOwnDerived = cMemoryOwn;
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

		/// <summary>
		/// Returns an empty handle for a null wrapper, so null can be passed on to native calls as
		/// a zero pointer.
		/// </summary>
		internal new static HandleRef getCPtr(IRecognize obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
			// The lock keeps concurrent Dispose calls from both deleting the native object.
			// Clearing the ownership flag before the delete, and zeroing the handle, makes any
			// later call skip deletion.
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero ) {
					if (swigCMemOwnDerived) {
						swigCMemOwnDerived = false;
						DordeRoNativePINVOKE.delete_DordeRo_Pdf_Transformers_IRecognize(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				// The base is disposed only after this class's handle is zeroed. Pressure is
				// removed last, and nativeSize is reset to 0 so it is never withdrawn twice.
				base.Dispose(disposing);
				if (nativeSize > 0)
				{
					GC.RemoveMemoryPressure(nativeSize);
					nativeSize = 0;
				}
			}
		}

		public string OcrLanguage { 
			get {
				return GetOcrLanguage();
			} 
			set {
				SetOcrLanguage(value);
			} 
		}

		private string GetOcrLanguage() {
			// The language string comes straight from native code, and a pending native exception
			// takes priority over the returned value.
			string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_GetOcrLanguage(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void SetOcrLanguage(string value) {
			DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_SetOcrLanguage(swigCPtr, value);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Runs recognition natively and casts the returned integer to NativeError. Failures come
		/// back as an error code unless the native side set a pending exception, which is thrown
		/// instead.
		/// </summary>
		public virtual DordeRo.Interop.NativeError Recognize() {
			int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_Recognize(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return (DordeRo.Interop.NativeError)ret;
		}

		/// <summary>
		/// Asks native code to downcast the transformer, and makeIRecognize wraps the result
		/// without taking ownership of the pointer.
		/// </summary>
		internal static new IRecognize DynamicCast(PdfTransformer value) {
			IRecognize ret = DordeRoNativePINVOKE.makeIRecognize(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_DynamicCast(PdfTransformer.getCPtr(value)), false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public bool OcrAlways { 
			get {
				bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_OcrAlways_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_OcrAlways_set(swigCPtr, value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			} 
		}

		public bool OcrAutoRotate { 
			get {
				bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_OcrAutoRotate_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_OcrAutoRotate_set(swigCPtr, value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			} 
		}

		/// <summary>
		/// The enum is marshalled as int in both directions, so a value outside the enum's members
		/// passes through without a check.
		/// </summary>
		public DordeRo.Converters.Plumbing.OcrType OcrType { 
			get {
				int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_OcrType_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return (DordeRo.Converters.Plumbing.OcrType)ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_OcrType_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			} 
		}

		public DordeRo.Imaging.Plumbing.ImageCompression OcrImageCompression { 
			get {
				int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_OcrImageCompression_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return (DordeRo.Imaging.Plumbing.ImageCompression)ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_OcrImageCompression_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			} 
		}

		public DordeRo.Converters.Plumbing.TextRecoveryEngine OcrEngine { 
			get {
				int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_OcrEngine_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return (DordeRo.Converters.Plumbing.TextRecoveryEngine)ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_IRecognize_OcrEngine_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			} 
		}
	}
}
