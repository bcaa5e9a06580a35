/*
 * Wraps a native text run so managed code can read its text, style, bookmarks, inline shape,
 * hyperlink and page-number flag, and compare runs natively. The constructor adds GC memory
 * pressure for the native size. Dispose removes that pressure and deletes the native run only when
 * this wrapper owns it. Each accessor calls a native entry point and rethrows any pending native
 * exception. Bookmarks come back as owning wrappers built on every read, while style, shape and
 * hyperlink come through non-owning factory calls. Reading the hyperlink also refreshes the memory
 * size reported for this run.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model.Plumbing
{
	public class Run : IDisposable, IEquatable<Run>
	{
		/// <summary>
		/// Pairs the native pointer with this wrapper so it stays reachable during each native
		/// call; it is reset to a zero handle on dispose.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True when Dispose must delete the native run; it is cleared before the delete so the
		/// delete happens at most once.
		/// </summary>
		private bool swigCMemOwnBase;
		/// <summary>
		/// Pressure currently reported to the GC; a value that is not positive means none is
		/// outstanding.
		/// </summary>
		private int nativeSize;
		/// <summary>
		/// Cached native hash, where 0 also means not yet computed.
		/// </summary>
		private int hashCode;

		/// <summary>
		/// When calcMemSize is false the size query is skipped, so nativeSize stays 0 and no
		/// pressure is added or later removed.
		/// </summary>
		internal Run(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true)
		{
			swigCMemOwnBase = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);

			if (cPtr != IntPtr.Zero)
			{
				if (calcMemSize)
				{
					if ((this.nativeSize = GetMemorySize()) > 0)
						GC.AddMemoryPressure(nativeSize);
				}
			}
		}

		internal static HandleRef getCPtr(Run obj)
		{
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~Run()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Shared by Dispose and the finalizer; the lock and the resets make a second call do
		/// nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{		
			lock (this)
			{
				if (this.swigCPtr.Handle != IntPtr.Zero)
				{
					if (swigCMemOwnBase)
					{
						swigCMemOwnBase = false;
						DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Run(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}

				// Removes the amount most recently added, which GetHyperlink may have changed
				// since construction.
				if (nativeSize > 0)
				{
					GC.RemoveMemoryPressure(nativeSize);
					nativeSize = 0;
				}
			}
		}

		/// <summary>
		/// Each read goes to native code, and the text is not cached.
		/// </summary>
		public string Text {
			get {
				return GetText();
			}
		}

		/// <summary>
		/// Get the text of this run instance.
		/// </summary>
		private string GetText() {
			string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Run_GetText(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			
			return ret;
		}

		public TextStyle Style {
			get {
				return GetTextStyle();
			}
		}

		private TextStyle GetTextStyle() {
			// false means the style wrapper does not own its native object; the result is
			// converted to TextStyle on return.
			Style ret = DordeRoNativePINVOKE.makeStyle(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Run_GetTextStyle(swigCPtr), false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			
			return (TextStyle)ret;
		}

		public Bookmark BookmarkStart {
			get {
				return GetBookmarkStart();
			}
		}

		private Bookmark GetBookmarkStart() {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Run_GetBookmarkStart(swigCPtr);
			// Each read creates a new owning wrapper with its own memory pressure, so two reads
			// give distinct instances; a zero pointer yields null.
			Bookmark ret = (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			
			return ret;
		}

		public Bookmark BookmarkEnd {
			get {
				return GetBookmarkEnd();
			}
		}

		private Bookmark GetBookmarkEnd() {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Run_GetBookmarkEnd(swigCPtr);
			// Follows the same owning, per-read pattern as the start bookmark.
			Bookmark ret = (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		
			return ret;
		}

		/// <summary>
		/// Inline Shape
		/// </summary>
		public Shape InlineShape {
			get {
				return GetInlineShape();
			}
		}

		private Shape GetInlineShape() {
			// Non-owning, so the run's native object keeps ownership of the shape.
			Shape ret = DordeRoNativePINVOKE.makeShape(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Run_GetInlineShape(swigCPtr), false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		
			return ret;
		}

		/// <summary>
		/// Hyperlink
		/// </summary>
		public Hyperlink Hyperlink {
			get {
				return GetHyperlink();
			}
		}

		private Hyperlink GetHyperlink() {
			// NOTE: This call recreate a new instance of Hyperlink we need to update the memory pressure of Run instance.
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Run_GetHyperlink(swigCPtr);

			// The old pressure must be removed before nativeSize is overwritten, or that amount is
			// lost and Dispose would remove only the new size. For example, with 200 bytes before
			// and 320 after, 200 is removed and 320 added, and Dispose later removes 320.
			if (nativeSize > 0)
				GC.RemoveMemoryPressure(nativeSize);

			if ((this.nativeSize = GetMemorySize()) > 0)
				GC.AddMemoryPressure(nativeSize);

			// The hyperlink is wrapped only after the size update, as a non-owning object.
			Hyperlink ret = DordeRoNativePINVOKE.makeHyperlink(cPtr, false);
			
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		
			return ret;
		}

		#region Equals / GetHashCode

		/// <summary>
		/// Returns if the run is equal to another one.
		/// </summary>
		public bool Equals(Run other)
		{
			if (ReferenceEquals(other, null))
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Compare this run to other by comparing strict attributes and not attributes which allow some flexibility.
			return this == other;
		}

		/// <summary>
		/// Returns if the run is equal to another one.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Requires an exact type match, so a derived instance never equals a plain Run.
			if (obj.GetType() != this.GetType())
				return false;

			return Equals((Run)obj);
		}

		/// <summary>
		/// Returns the hashcode computed by the core using the strict attributes of the object.
		/// </summary>
		public override int GetHashCode()
		{
			// A native hash of 0 is never kept, so that case goes back to native code on every
			// call.
			if (hashCode == 0)
				hashCode = GetNativeHashCode();

			return hashCode;
		}

		#region Strict Comparing

		/// <summary>
		/// Returns true if the two runs are equal using strict comparison.
		/// </summary>
		public static bool operator==(Run obj1, Run obj2)
		{
			// Two nulls are equal and one null is not; only two non-null runs reach the native
			// comparison.
			if (ReferenceEquals(obj1, null))
				return ReferenceEquals(obj2, null);
			
			if (ReferenceEquals(obj2, null))
				return false;

			return obj1.IsEqual(obj2);
		}

		public static bool operator!=(Run obj1, Run obj2)
		{
			return !(obj1 == obj2);
		}

		private bool IsEqual(Run value) {
			bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Run_IsEqual(swigCPtr, Run.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			
			return ret;
		}

		#endregion Strict Comparing

		#endregion Equals / GetHashCode

		#region Local Functions

		internal int GetNativeHashCode() {
			int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Run_GetNativeHashCode(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			
			return ret;
		}

		internal int GetMemorySize() {
			int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Run_GetMemorySize(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
			
			return ret;
		}

		internal void OnMemorySizeChanged() {
			DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Run_OnMemorySizeChanged(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		#endregion Local Functions

		#region Native Functions

		/// <summary>
		/// Read from native code on each access, with no caching.
		/// </summary>
		public bool IsPageNumberField {
			get {
				bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Run_IsPageNumberField_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) {
					throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				}
			
				return ret;
			}
		}

		#endregion Native Functions
	}
}
