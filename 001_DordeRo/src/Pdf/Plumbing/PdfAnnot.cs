/*
 * Exposes a native PDF annotation dictionary through read-only properties for its subtype,
 * rectangle, contents and modification string, and gives access to a parent annotation object. The
 * internal constructor records ownership and adds GC memory pressure. Dispose deletes only what
 * the wrapper owns and removes that pressure once. Each native call is followed by a check for a
 * pending native exception.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DordeRo.Pdf.Plumbing {

	public class PdfAnnot : PdfDictionary {
		private HandleRef swigCPtr;
		private bool swigCMemOwnDerived;
		private int nativeSize;

		/// <summary>
		/// The base is handed an owned upcast pointer with sizing off, so only this constructor
		/// adds memory pressure, and only for a non-zero pointer with a positive size.
		/// </summary>
		internal PdfAnnot(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfAnnot_SWIGSmartPtrUpcast(cPtr), true, false) {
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

		internal static HandleRef getCPtr(PdfAnnot obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
			lock (this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwnDerived) {
						swigCMemOwnDerived = false;
						DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfAnnot(swigCPtr);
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

		/// <summary>
		/// calcMemSize keeps its default of true, so a newly created annotation registers its
		/// native size as memory pressure.
		/// </summary>
		public PdfAnnot(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfAnnot(PdfDocument.getCPtr(pdfDocument)), true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public string Subtype {
			get {
				return GetSubtype();
			}
		}

		private string GetSubtype() {
			string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfAnnot_GetSubtype(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public RectangleF Rect {
			get {
				return GetRect();
			}
		}

		private RectangleF GetRect() {
			// The native rectangle arrives as an owned interop object that is converted and then
			// disposed. Its double coordinates are narrowed to float.
			var uret = new DordeRo.Interop.RectangleF(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfAnnot_GetRect(swigCPtr), true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			// FromLTRB takes Width as right minus left and Height as bottom minus top. For
			// example, left 10, top 20, right 110, bottom 70 gives X 10, Y 20, Width 100, Height
			// 50.
			var ret = RectangleF.FromLTRB((float)uret.getLeft(), (float)uret.getTop(), (float)uret.getRight(), (float)uret.getBottom());
			uret.Dispose();
			return ret;
		}

		public string Contents {
			get {
				return GetContents();
			}
		}

		private string GetContents() {
			string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfAnnot_GetContents(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public string Modified {
			get {
				return GetModified();
			}
		}

		private string GetModified() {
			string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfAnnot_GetModified(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public virtual PdfObject GetParentAnnotationObj() {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfAnnot_GetParentAnnotationObj(swigCPtr);
			// A zero pointer means there is no parent and yields null. Otherwise the caller gets a
			// PdfObject that owns its native pointer and adds memory pressure for it.
			PdfObject ret = (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, true, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Hides the base DynamicCast, so a cast from PdfItem returns a PdfAnnot through
		/// makePdfAnnot.
		/// </summary>
		internal new static PdfAnnot DynamicCast(PdfItem value) {
			PdfAnnot ret = DordeRoNativePINVOKE.makePdfAnnot(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfAnnot_DynamicCast(PdfItem.getCPtr(value)), false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

	}

}
