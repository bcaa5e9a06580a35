/*
 * Presents a native PDF array as a managed PdfItem that can be counted, indexed, appended to,
 * cleared and enumerated. Reads and writes go straight to the native array on each call, with no
 * managed copy of the items, and each call checks for a pending native exception afterwards.
 * Enumeration goes through a fresh PdfArrayItemsCollection wrapper. Lifetime follows the shared
 * pattern: an owned pointer plus GC memory pressure, both released once in Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DordeRo.Pdf.Plumbing {

	/// <summary>
	/// Derives from PdfItem directly, not from PdfDictionary, and implements
	/// IEnumerable&lt;PdfItem&gt; so foreach and LINQ can walk the items.
	/// </summary>
	public class PdfArray : PdfItem, IEnumerable<PdfItem> {
		private HandleRef swigCPtr;
		private bool swigCMemOwnDerived;
		private int nativeSize;

		/// <summary>
		/// The base gets an owned upcast pointer with sizing off. This class alone adds pressure,
		/// and only when cPtr is non-zero and its reported size is positive.
		/// </summary>
		internal PdfArray(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArray_SWIGSmartPtrUpcast(cPtr), true, false) {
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

		internal static HandleRef getCPtr(PdfArray obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
			// Clearing the flag and zeroing the handle under the lock keeps a repeated or
			// concurrent Dispose from deleting the native array twice.
			lock (this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwnDerived) {
						swigCMemOwnDerived = false;
						DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfArray(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				// The base is disposed before the pressure is removed, and nativeSize is zeroed so
				// later calls skip the removal.
				base.Dispose(disposing);
				if (nativeSize > 0) {
					GC.RemoveMemoryPressure(nativeSize);
					nativeSize = 0;
				}
			}
		}

		public PdfArray(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfArray(PdfDocument.getCPtr(pdfDocument)), true, true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public override string ToString() {
			string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArray_ToString(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public PdfArrayItemsCollection GetPdfArrayItemsCollection() {
			// Each call builds a new collection wrapper that owns the returned native pointer;
			// nothing is cached between calls.
			PdfArrayItemsCollection ret = new PdfArrayItemsCollection(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArray_GetPdfArrayItemsCollection(swigCPtr), true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		IEnumerator<PdfItem> IEnumerable<PdfItem>.GetEnumerator() {
			// Both enumerator forms request a new items collection, so every foreach starts from a
			// separate native collection object.
			return this.GetPdfArrayItemsCollection().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetPdfArrayItemsCollection().GetEnumerator();
		}

		public int Count {
			get {
				int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArray_Count_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}


		/// <summary>
		/// The indexer is read-only. The index reaches the native Get unchanged, and any native
		/// failure for it surfaces through the pending-exception check.
		/// </summary>
		public PdfItem this[int index] {
			get {
				return Get(index);
			}
		}

		private PdfItem Get(int index) {
			PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArray_Get(swigCPtr, index), false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Returns the integer that the native append reports. The two-argument overload takes the
		/// item before the index and returns nothing.
		/// </summary>
		public int Add(PdfItem value) {
			int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArray_Add__SWIG_0(swigCPtr, PdfItem.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public void Add(PdfItem value, int index) {
			DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArray_Add__SWIG_1(swigCPtr, PdfItem.getCPtr(value), index);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public void Clear() {
			DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArray_Clear(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// IsFixedSize, IsReadOnly and IsSynchronized are methods, not properties, and each one
		/// queries the native array on every call.
		/// </summary>
		public bool IsFixedSize() {
			bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArray_IsFixedSize(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public bool IsReadOnly() {
			bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArray_IsReadOnly(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public bool IsSynchronized() {
			bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArray_IsSynchronized(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		internal new static PdfArray DynamicCast(PdfItem value) {
			PdfArray ret = DordeRoNativePINVOKE.makePdfArray(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArray_DynamicCast(PdfItem.getCPtr(value)), false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
	}
}
