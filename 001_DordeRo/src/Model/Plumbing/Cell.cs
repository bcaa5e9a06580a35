/*
 * Wraps a native table cell and exposes its format, value, displayed text, fill colour, hyperlink,
 * borders, spans, width and text settings. Each of these properties calls native code on every
 * access. TextType and CellVerticalAlignment are the only writable properties, and they pass enum
 * values to native code as plain ints. The fill colour is converted and the borders are wrapped on
 * the way out, while the hyperlink goes through a separate factory. Construction registers GC
 * memory pressure, and Dispose frees the native object, then the base, then the pressure.
 */
using System;
using System.Drawing;

namespace DordeRo.Model.Plumbing 
{
	public class Cell : SolidCollection 
	{
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		private bool swigCMemOwnDerived;
		private int nativeSize;
		/// <summary>
		/// swigCPtr keeps the cell pointer for the cell-specific calls, while the base receives the
		/// upcast pointer for the collection behaviour.
		/// </summary>
		internal Cell(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_SWIGSmartPtrUpcast(cPtr), true, false) 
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

		internal new static System.Runtime.InteropServices.HandleRef getCPtr(Cell obj) {
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// The order matters here. The native cell is deleted and the handle zeroed before the base
		/// disposes, and pressure is removed only after the base is done.
		/// </summary>
		protected override void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwnDerived) {
					  swigCMemOwnDerived = false;
					  DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Cell(swigCPtr);
					}
					swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
				}
				base.Dispose(disposing);
				if (nativeSize > 0)
				{
					System.GC.RemoveMemoryPressure(nativeSize);
					nativeSize = 0;
				}
			}
		}

		public string Format
		{
			get { return this.GetFormat(); }
		}

		private string GetFormat() {
			string swigResult = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_GetFormat(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return swigResult;
		}

		public string Value
		{
			get { return this.GetValue(); }
		}

		private string GetValue() {
			string swigResult = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_GetValue(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return swigResult;
		}

		public string Text
		{
			get { return this.GetText(); }
		}

		private string GetText() {
			string swigResult = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_GetText(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return swigResult;
		}

		public System.Drawing.Color FillColor
		{
			get { return this.GetFillColor(); }
		}

		private System.Drawing.Color GetFillColor() {
			// The using block disposes the native colour wrapper on every exit path, including the
			// rethrow of a pending exception.
			using (var color = new Interop.Color(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_GetFillColor(swigCPtr), true, true)) 
			{				
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) 
					throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				// FromArgb takes alpha first. For example, alpha 128, red 255, green 0 and blue 0
				// gives a half-transparent red.
				return Color.FromArgb(color.getAlpha(), color.getRed(), color.getGreen(), color.getBlue());
			}
		}

		public Hyperlink Hyperlink
		{
			get { return this.GetHyperlink(); }
		}

		private Hyperlink GetHyperlink() {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_GetHyperlink(swigCPtr);
			// Before the hyperlink is wrapped, the cell drops the pressure it registered and
			// re-registers whatever GetMemorySize reports now. This keeps the GC total in step
			// with the cell's current native size.
			if (nativeSize > 0)
			{
				System.GC.RemoveMemoryPressure(nativeSize);
				nativeSize = 0;
			}
			if ((nativeSize = GetMemorySize()) > 0)
				System.GC.AddMemoryPressure(nativeSize);
			// The hyperlink is built by a factory rather than a constructor, and false is passed
			// as its ownership flag.
			Hyperlink ret = DordeRoNativePINVOKE.makeHyperlink(cPtr, false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public Borders Borders
		{
			get { return this.GetBorders(); }
		}

		private Borders GetBorders() {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_GetBorders(swigCPtr);
			// Each read returns a new owning Borders. If the caller does not dispose it, only its
			// finalizer releases the native object.
			Borders ret = (cPtr == IntPtr.Zero) ? null : new Borders(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		internal new static Cell DynamicCast(SolidObject value) {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_DynamicCast(SolidObject.getCPtr(value));
			// The result is null when the object is not a cell. A successful cast yields a new
			// owning wrapper that is separate from value.
			Cell ret = (cPtr == IntPtr.Zero) ? null : new Cell(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public TextType TextType {
			set {
				// The enum goes across as its int value, and no range check is made on the managed
				// side.
				DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_TextType_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			} 
			get {
				TextType ret = (TextType)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_TextType_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}

		public CellVerticalAlignment CellVerticalAlignment {
			set {
				DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_CellVerticalAlignment_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			} 
			get {
				CellVerticalAlignment ret = (CellVerticalAlignment)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_CellVerticalAlignment_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}

		public bool HasFillColor {
			get {
				bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_HasFillColor_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}

		/// <summary>
		/// Span counts and width are read-only here and come straight from native code on each
		/// access.
		/// </summary>
		public int RowSpan {
			get {
				int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_RowSpan_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}

		public int ColSpan {
			get {
				int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_ColSpan_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}

		public double Width {
			get {
				double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_Width_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}

		public TextDirection TextDirection {
			get {
				// As with TextType, the native int is cast without a check, so unmatched values
				// pass through as numbers.
				TextDirection ret = (TextDirection)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Cell_TextDirection_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
	}
}
