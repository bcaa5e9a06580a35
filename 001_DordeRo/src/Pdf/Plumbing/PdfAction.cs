/*
 * Wraps a native PDF action dictionary for managed callers. Constructors take or create a native
 * pointer, and the read-only D and S properties and Emit forward to native calls. Dispose releases
 * the native object and the GC memory pressure that the constructor registered. After every native
 * call the code checks the pending-exception slot, so native failures surface as managed
 * exceptions.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Pdf.Plumbing {

	public class PdfAction : PdfDictionary {
		private HandleRef swigCPtr;
		private bool swigCMemOwnDerived;
		private int nativeSize;

		/// <summary>
		/// The base gets its own upcast pointer with ownership but is told not to size memory.
		/// Pressure is therefore counted once, here, and only for a non-zero pointer whose reported
		/// size is positive.
		/// </summary>
		internal PdfAction(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfAction_SWIGSmartPtrUpcast(cPtr), true, false) {
			swigCMemOwnDerived = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
			if (IntPtr.Zero != cPtr) {
				if (calcMemSize) {
					if ((nativeSize = GetMemorySize()) > 0) {
						GC.AddMemoryPressure(nativeSize);
					}
				}
			}
		}

		/// <summary>
		/// A null wrapper maps to a zero handle, so callers can pass null through to native calls
		/// without a separate check.
		/// </summary>
		internal static HandleRef getCPtr(PdfAction obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
			// The ownership flag is cleared before the delete call and nativeSize is reset after
			// removal. A second Dispose therefore neither frees the native object twice nor
			// removes the pressure twice.
			lock (this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwnDerived) {
						swigCMemOwnDerived = false;
						DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfAction(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				base.Dispose(disposing);
				if (nativeSize > 0) {
					GC.RemoveMemoryPressure(nativeSize);
					nativeSize = 0;
				}
			}
		}

		public PdfAction(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfAction(PdfDocument.getCPtr(pdfDocument)), true, true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public PdfItem D {
			get {
				return GetD();
			}
		}

		private PdfItem GetD() {
			PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfAction_GetD(swigCPtr), false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public string S {
			get {
				return GetS();
			}
		}

		private string GetS() {
			string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfAction_GetS(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		internal override void Emit(System.Xml.XmlWriter xmlWriter) {
			// The GC handle lets native code reach the writer through an IntPtr. Freeing it in
			// finally releases it even when the pending exception is rethrown.
			GCHandle xmlWriterHandle = GCHandle.Alloc(xmlWriter);
			try {
				DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfAction_Emit(swigCPtr, System.Runtime.InteropServices.GCHandle.ToIntPtr(xmlWriterHandle));
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			} finally {
				xmlWriterHandle.Free();
			}
		}

		/// <summary>
		/// Hides the base DynamicCast, so a cast from PdfItem returns a PdfAction built by
		/// makePdfAction.
		/// </summary>
		internal new static PdfAction DynamicCast(PdfItem value) {
			PdfAction ret = DordeRoNativePINVOKE.makePdfAction(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfAction_DynamicCast(PdfItem.getCPtr(value)), false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

	}

}
