/*
 * Wraps a native transformer that applies an image watermark; it can be built empty or from an
 * ImageWatermark wrapper. Like IRecognize, it passes an upcast pointer to PdfTransformer and keeps
 * its own owned handle, which Dispose deletes before disposing the base. Setting the watermark can
 * change the native object's size, so the setter recalculates the GC memory pressure after the
 * native call.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Pdf.Transformers
{
	public class ImageWatermarkTransformer : PdfTransformer {
		private HandleRef swigCPtr;
		private bool swigCMemOwnDerived;
		private int nativeSize;
		/// <summary>
		/// The base is told not to calculate size, so memory pressure is counted only in this
		/// class.
		/// </summary>
		internal ImageWatermarkTransformer(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ImageWatermarkTransformer_SWIGSmartPtrUpcast(cPtr), true, false) {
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

		internal new static HandleRef getCPtr(ImageWatermarkTransformer obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero ) {
					if (swigCMemOwnDerived) {
						swigCMemOwnDerived = false;
						DordeRoNativePINVOKE.delete_DordeRo_Pdf_Transformers_ImageWatermarkTransformer(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				base.Dispose(disposing);
				if (nativeSize > 0)
				{
					GC.RemoveMemoryPressure(nativeSize);
					nativeSize = 0;
				}
			}
		}

		/// <summary>
		/// Creates and owns a fresh native object, and a pending native exception is thrown only
		/// after the wrapper has been constructed.
		/// </summary>
		public ImageWatermarkTransformer() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_ImageWatermarkTransformer__SWIG_0(), true, true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public ImageWatermarkTransformer(DordeRo.Converters.Plumbing.ImageWatermark watermark) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_ImageWatermarkTransformer__SWIG_1(DordeRo.Converters.Plumbing.ImageWatermark.getCPtr(watermark)), true, true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public DordeRo.Converters.Plumbing.ImageWatermark ImageWatermark { 
			get {
				return GetImageWatermark();
			} 
			set {
				SetImageWatermark(value);
			} 
		}

		/// <summary>
		/// Each read wraps the returned pointer in a new owning ImageWatermark, or returns null for
		/// a zero pointer.
		/// </summary>
		private DordeRo.Converters.Plumbing.ImageWatermark GetImageWatermark() {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ImageWatermarkTransformer_GetImageWatermark(swigCPtr);
			DordeRo.Converters.Plumbing.ImageWatermark ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Converters.Plumbing.ImageWatermark(cPtr, true, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		private void SetImageWatermark(DordeRo.Converters.Plumbing.ImageWatermark value) {
			DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ImageWatermarkTransformer_SetImageWatermark(swigCPtr, DordeRo.Converters.Plumbing.ImageWatermark.getCPtr(value));
			// The previously reported size is withdrawn before the size is queried again. For
			// example, with 400 bytes reported and a new size of 900, pressure drops by 400 and
			// then rises by 900, leaving only the new size counted.
			if (nativeSize > 0)
			{
				GC.RemoveMemoryPressure(nativeSize);
			}
			if ((nativeSize = GetMemorySize()) > 0)
			{
				GC.AddMemoryPressure(nativeSize);
			}
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		internal static new ImageWatermarkTransformer DynamicCast(PdfTransformer value)  {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ImageWatermarkTransformer_DynamicCast(PdfTransformer.getCPtr(value));
			// Unlike IRecognize.DynamicCast, the wrapper here owns the returned pointer, and a
			// zero pointer yields null.
			ImageWatermarkTransformer ret = (cPtr == IntPtr.Zero) ? null : new ImageWatermarkTransformer(cPtr, true, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
	}
}
