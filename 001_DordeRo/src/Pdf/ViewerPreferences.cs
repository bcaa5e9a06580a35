/***************************************************/
/* ViewerPreferences                               */
/***************************************************/
namespace DordeRo.Pdf
{
	using System;
	using System.Runtime.InteropServices;
	using System.Xml;


	/// <summary>
	/// Viewer preferences controll how the document is to be presented on the screen or in print.
	/// Viewer preference names shall be taken from the set defined in Table 150; their values shall be as described in the
	/// table or one of the standard PDF objects (for example, a name, integer or boolean). Viewer preferences that accept a
	/// PDF name as their value can include only those names defined in Table 150. If a viewer preference is not present, its
	/// assumed value shall be the default given in Table 150 or the values associated with the standard print settings on the
	/// viewer which displays the PDF file
	/// </summary>
	public class ViewerPreferences : IEquatable<ViewerPreferences>, IDisposable {
		/// <summary>
		/// The wrapper is passed with the pointer so that it stays reachable until each native call
		/// that uses this handle has returned.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True only when this wrapper must delete the native object. It is cleared before the
		/// delete so that a second Dispose, or the finalizer, never deletes it twice.
		/// </summary>
		private bool swigCMemOwnBase;
		/// <summary>
		/// Bytes reported to the GC with AddMemoryPressure. The same amount must be removed before
		/// a new size is recorded, or the reported pressure drifts.
		/// </summary>
		private int nativeSize = 0;
		/// <summary>
		/// Cached native hash. Zero means "not yet computed", so a native hash of exactly 0 is
		/// fetched again on every call.
		/// </summary>
		private int hashCode = 0;

		/// <summary>
		/// A zero pointer or calcMemSize false adds no memory pressure, and nativeSize stays 0.
		/// </summary>
		internal ViewerPreferences(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
			swigCMemOwnBase = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
			if(IntPtr.Zero != cPtr) {
				if(calcMemSize) {
					if((nativeSize = GetMemorySize()) > 0) {
						GC.AddMemoryPressure(nativeSize);
					}
				}
			}
		}

		internal static HandleRef getCPtr(ViewerPreferences obj) {
			// A null wrapper maps to a zero handle, so native calls receive a null pointer rather
			// than throwing here.
			return((object)obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// Runs only when Dispose was not called. Passing false marks that managed objects must not
		/// be touched from the finalizer thread.
		/// </summary>
		~ViewerPreferences() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			// Native cleanup is already done, so the finalizer would have nothing left to do.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			// Serialises concurrent Dispose calls so the native delete and the pressure removal
			// each happen once.
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if(swigCMemOwnBase) {
						swigCMemOwnBase = false;
						DordeRoNativePINVOKE.delete_DordeRo_Pdf_ViewerPreferences(swigCPtr);
					}
					// The handle is zeroed even for non-owned pointers, so later calls pass a null
					// pointer instead of a stale address.
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				// Pressure is removed whether or not the object was owned, because it was added
				// whenever the size was positive.
				if(nativeSize > 0) {
					GC.RemoveMemoryPressure(nativeSize);
					nativeSize = 0;
				}
			}
		}
		#region Factory methods
		/// <summary>
		/// Creates a ViewerPreferences instance.
		/// </summary>
		public static ViewerPreferences Create(Catalog catalog) {
			// A zero pointer yields null. Otherwise the wrapper owns the new native object and
			// frees it on Dispose.
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_Create(Catalog.getCPtr(catalog));
			ViewerPreferences ret = (cPtr == IntPtr.Zero) ? null : new ViewerPreferences(cPtr, true, true);
			// Native errors are queued during the call and rethrown here as managed exceptions.
			// Every member repeats this check right after its native call.
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return  ret;
		}
		#endregion
		#region Properties

		public PageRange PrintPageRange {
			get {
				return GetPrintPageRange();
			}
			set {
				SetPrintPageRange(value);
			}
		}

		private PageRange GetPrintPageRange() {
			// Reading the range can change the native object's size, so the GC pressure is
			// re-reported afterwards.
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_GetPrintPageRange(swigCPtr);
			// Old pressure goes first, then the new size is added. For example, with 200 bytes
			// reported before and 264 now, 200 is removed and 264 added, leaving a net 264.
			if(nativeSize > 0) {
				GC.RemoveMemoryPressure(nativeSize);
			}
			if((nativeSize = GetMemorySize()) > 0) {
				GC.AddMemoryPressure(nativeSize);
			}
			// The returned PageRange owns its native object, and disposing it frees that object.
			PageRange ret =  (cPtr == IntPtr.Zero) ? null : new PageRange(cPtr, true, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return  ret;
		}

		private void SetPrintPageRange(PageRange value) {
			// A null value is passed as a zero handle.
			DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_SetPrintPageRange(swigCPtr, PageRange.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		#endregion
		/// <summary>
		/// Writes instance contents using output stream.
		/// </summary>
		internal void Emit(System.Xml.XmlWriter xmlWriter) {
			// The native side reaches the managed XmlWriter through this handle's IntPtr. The
			// handle is valid only for the duration of the call.
			GCHandle gcHandle = GCHandle.Alloc(xmlWriter);

			try {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_Emit(swigCPtr, (IntPtr) gcHandle);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			} finally {
				// Freed in finally so the writer is not pinned in the handle table when the native
				// call throws.
				gcHandle.Free();
			}
		}
		#region IEquatable methods
		/// <summary>
		/// Falls through to operator ==, which compares native contents via IsEqual, not
		/// references.
		/// </summary>
		public bool Equals(ViewerPreferences other) {
			if((object)other == null) {
				return(false);
			}
			if(ReferenceEquals(this, other)) {
				return(true);
			}
			return(this == other);
		}
		#endregion 
		#region Object overrides 
		public override bool Equals(object obj) {
			if(obj == null) {
				return(false);
			}
			if(ReferenceEquals(this, obj)) {
				return(true);
			}
			// An exact type match is required, so a derived instance never equals a base instance
			// through object.Equals.
			if(obj.GetType() != GetType()) {
				return(false);
			}
			return(Equals((ViewerPreferences) obj));
		}

		public override int GetHashCode() {
			// Computed once. Later changes made through the setters do not update the cached
			// value.
			if(hashCode == 0) {
				hashCode = GetNativeHashCode();
			}
			return(hashCode);
		}

		/// <summary>
		/// Two nulls are equal; null and non-null are not. Only two non-null operands reach the
		/// native comparison.
		/// </summary>
		public static bool operator ==(ViewerPreferences obj1, ViewerPreferences obj2) {
			if((object)obj1 == null) {
				return((object)obj2 == null);
			}
			if((object)obj2 == null) {
				return(false);
			}
			return(obj1.IsEqual(obj2));
		}

		public static bool operator !=(ViewerPreferences obj1, ViewerPreferences obj2) {
			return !(obj1 == obj2);
		}

		private bool IsEqual(ViewerPreferences value) {
			bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_IsEqual(swigCPtr, ViewerPreferences.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		internal int GetNativeHashCode() {
			int ret =  DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_GetNativeHashCode(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		internal int GetMemorySize() {
			int ret =  DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_GetMemorySize(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		internal void OnMemorySizeChanged() {
			DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_OnMemorySizeChanged(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}
		#endregion
		#region Properties
		/// <summary>
		/// (Optional) A flag specifying whether the iconized document window shall 
		/// display the document title bar, which shall contain the title taken from 
		///the Title entry of the document information dictionary .If the flag is false,
		///the tite bar shall instead display the name of the PDF file containing the document.
		///Default value: false.
		/// </summary>
		public bool DisplayDocumentTitle {
			get {
				bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_DisplayDocumentTitle_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_DisplayDocumentTitle_set(swigCPtr, value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// (Optional) A flag specifying whether to position the viewer window 
		/// in the center of the screen.
		/// Default value: false.
		/// </summary>
		public bool CenterWindow {
			get {
				bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_CenterWindow_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_CenterWindow_set(swigCPtr, value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// (Optional) A flag specifying whether to resize the document's window 
		/// to fit the size of the first displayed page.
		/// Default value: false.
		/// </summary>
		public bool FitWindow {
			get {
				bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_FitWindow_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_FitWindow_set(swigCPtr, value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// (Optional) A flag specifying whether to hide the viewer application's tool bars 
		/// when the document is active.
		/// Default value: false.
		/// </summary>
		public bool HideToolBar {
			get {
				bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_HideToolBar_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_HideToolBar_set(swigCPtr, value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// (Optional) A flag specifying whether to hide the viewer application's menu bar when 
		/// the document is active.
		/// Default value: false.
		/// </summary>
		public bool HideMenuBar {
			get {
				bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_HideMenuBar_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_HideMenuBar_set(swigCPtr, value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// (Optional) A flag specifying whether to hide user interface elements in the 
		/// document's window (such as scroll bars and navigation controls), leaving 
		/// only the page contents displayed.
		/// Default value: false.
		/// </summary>
		public bool HideWindowUI {
			get {
				bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_HideWindowUI_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_HideWindowUI_set(swigCPtr, value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// (Optional; PDF 1.7)A flag specifying whether the PDF page size shall
		/// be used to select the input paper tray. This setting shall influence 
		/// only the preset values used to populate the print dialog presented by 
		/// a PDF viewer application.
		/// Default value: false.
		/// </summary>
		public bool PickTrayByPdfSize {
			get {
				bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_PickTrayByPdfSize_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_PickTrayByPdfSize_set(swigCPtr, value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// The number of copies that shall be printed when the pring dialog is opened 
		/// for this file. Supported values are positive integer 1 through  2147483647.
		/// Default value: 1.
		/// </summary>
		public int NumberOfCopies {
			get {
				int ret = DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_NumberOfCopies_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				// The value is handed to native code as given; this wrapper performs no range
				// check.
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_NumberOfCopies_set(swigCPtr, value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		public NonFullScreenPageMode NonFullScreenPageMode {
			get {
				// The native int is cast without checking it against the defined members, so an
				// unknown value comes through as an undefined enum value.
				NonFullScreenPageMode ret = (NonFullScreenPageMode)DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_NonFullScreenPageMode_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				// The enum crosses to native code as its underlying int, so member values must
				// match the native numbering.
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_NonFullScreenPageMode_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// (Optional; PDF 1.3)The predominant order in which text shall be read when it is 
		/// presented on the screen (document direction). This shall only influence the initial 
		/// positioning and scrolling in the viewer window. The interaction and behavior of the 
		/// PDF viewer shall not change by different setting of this preference.
		/// Default behaviour is left to right text direction.
		/// </summary>
		public ReadingDirection ReadingDirection {
			get {
				ReadingDirection ret = (ReadingDirection)DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_ReadingDirection_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_ReadingDirection_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// (Optional; PDF 1.3) The boundary that shall be used when displaying a page
		/// on the screen. The value shall represent a PageBoundary object.
		/// Default value: CropBox.
		/// </summary>
		public PageBoundary ViewArea {
			get {
				PageBoundary ret = (PageBoundary)DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_ViewArea_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_ViewArea_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// (Optional; PDF 1.3)The boundary to which the contents of a page shall be clipped 
		/// (trimmed) when displayed on the screen. The value shall represent a PageBoundary
		/// object.
		/// Default value: CropBox.
		/// </summary>
		public PageBoundary ViewClip {
			get {
				PageBoundary ret = (PageBoundary)DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_ViewClip_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_ViewClip_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// (Optional; PDF 1.4) The boundary that shall be used when printing the file. 
		/// Value shall represent a PageBoundary object. This shall apply for all mechanisms
		/// that print the PDF document page by page. Viewer applications that perform 
		/// other kinds of printing, beyond the scope of this setting, shall ignore it 
		/// and use their default printing behaviors.
		/// Default value: CropBox.
		/// </summary>
		public PageBoundary PrintArea {
			get {
				PageBoundary ret = (PageBoundary)DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_PrintArea_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_PrintArea_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// (Optional; PDF 1.4) The boundary to which the contents of a page shall be clipped 
		/// (trimmed) when printed. This shall apply for all mechanisms that print the PDF 
		/// document page by page. Viewer applications that perform other kinds of printing, 
		/// beyond the scope of this setting, shall ignore it and use their default printing 
		/// behaviors. Value shall represent a PageBoundary object.
		/// Default value: CropBox.
		/// </summary>
		public PageBoundary PrintClip {
			get {
				PageBoundary ret = (PageBoundary)DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_PrintClip_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_PrintClip_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// (Optional; PDF 1.6) The page scaling option shall be selectet when a print dialog
		/// is displayed for this document.
		/// </summary>
		public PrintScaling PrintScaling {
			get {
				PrintScaling ret = (PrintScaling)DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_PrintScaling_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_PrintScaling_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}


		/// <summary>
		/// (Optional; PDF 1.7) The paper handling option shall be selected when a print dialog 
		/// is displayed for this document. Its value is one of the following enumeration:
		/// * Simplex // Print single-sided.
		/// * DuplexFlipShortEdge // Duplex and flip on the short edge of the sheet.
		/// * DuplexFlipLongEdge // Duplex and flip on the long edge of the sheet.
		/// </summary>
		public Duplex Duplex {
			get {
				Duplex ret = (Duplex)DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_Duplex_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			} 
			set {
				DordeRoNativePINVOKE.DordeRo_Pdf_ViewerPreferences_Duplex_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}
		#endregion
	}
}
