/*
 * Wraps a native page-range object in a disposable managed class. The managed object holds a
 * handle to the native object and, when it owns that memory, deletes it on Dispose or finalization
 * while telling the garbage collector about the native allocation size. Every query (parse,
 * membership, count, bounds, text form, equality, hash) is forwarded to native code, and a pending
 * native error is rethrown afterward. Equality and hashing are by native value, not by reference,
 * so two wrappers around equal ranges compare equal.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo {
    public class PageRange: IEquatable<PageRange>, System.IDisposable {
        /// <summary>
        /// HandleRef keeps this wrapper reachable during a native call, so the finalizer cannot
        /// free the object mid-call.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper must delete the native object; cleared before deletion so it
        /// happens at most once.
        /// </summary>
        private bool swigCMemOwnBase;
        /// <summary>
        /// Bytes reported to GC.AddMemoryPressure; stays 0 when pressure was never added, so
        /// Dispose removes nothing.
        /// </summary>
        private int nativeSize;
        /// <summary>
        /// Cached native hash; 0 means "not yet computed".
        /// </summary>
        private int hashCode;

        /// <summary>
        /// With calcMemSize false, or a zero pointer, or a reported size of 0 or less, no memory
        /// pressure is added.
        /// </summary>
        internal PageRange(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
			swigCMemOwnBase = cMemoryOwn;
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
		/// A null wrapper maps to a zero handle so it can be passed to native calls.
		/// </summary>
		internal static HandleRef getCPtr(PageRange obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~PageRange() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The lock keeps an explicit Dispose and the finalizer from both deleting the native
		/// object; a second call finds a zero handle and a zero size and does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwnBase) {
						// The flag is cleared before the delete call so a re-entrant call cannot
						// free the same object twice.
						swigCMemOwnBase = false;
						DordeRoNativePINVOKE.delete_DordeRo_PageRange(swigCPtr);
					}
					// The handle is reset even for non-owned objects, so the wrapper stops
					// referring to native memory it does not own.
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				if (this.nativeSize > 0) {
					GC.RemoveMemoryPressure(this.nativeSize);
					this.nativeSize = 0;
				}
			}
		}

		public PageRange(PagesArray range) : this(DordeRoNativePINVOKE.new_DordeRo_PageRange__SWIG_3(PagesArray.getCPtr(range)), true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public PageRange(DordeRo.Plumbing.Document document) : this(DordeRoNativePINVOKE.new_DordeRo_PageRange__SWIG_4(DordeRo.Plumbing.Document.getCPtr(document)), true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// The PageRanges value is passed as its integer form.
		/// </summary>
		public PageRange(DordeRo.Plumbing.Document document, DordeRo.Plumbing.PageRanges pageRangeSet) : this(DordeRoNativePINVOKE.new_DordeRo_PageRange__SWIG_5(DordeRo.Plumbing.Document.getCPtr(document), (int)pageRangeSet), true) {
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

    	/// <summary>
    	/// A zero native pointer gives null; a native parse error is rethrown after the wrapper is
    	/// built.
    	/// </summary>
    	public static PageRange Parse(string range) {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_PageRange_Parse(range);
			PageRange ret = (cPtr == IntPtr.Zero) ? null : new PageRange(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Returns false exactly when SafeParse gives null; a pending native error still throws
		/// from SafeParse.
		/// </summary>
		public static bool TryParse(string range, out PageRange result) {
			result = PageRange.SafeParse(range);
			return result != null;
		}

		private static PageRange SafeParse(string range) {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_PageRange_SafeParse(range);
			PageRange ret = (cPtr == IntPtr.Zero) ? null : new PageRange(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// The returned PagesArray owns its native memory, so the caller should dispose it.
		/// </summary>
		public PagesArray ToArray(int maxPagesInDocument) {
			PagesArray ret = new PagesArray(DordeRoNativePINVOKE.DordeRo_PageRange_ToArray(swigCPtr, maxPagesInDocument), true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public bool ContainsPage(int page, int maxPagesInDocument) {
			bool ret = DordeRoNativePINVOKE.DordeRo_PageRange_ContainsPage__SWIG_0(swigCPtr, page, maxPagesInDocument);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public bool ContainsPage(int page) {
			bool ret = DordeRoNativePINVOKE.DordeRo_PageRange_ContainsPage__SWIG_1(swigCPtr, page);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		internal bool VerifyContinuous() {
			bool ret = DordeRoNativePINVOKE.DordeRo_PageRange_VerifyContinuous(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public override string ToString() {
			string ret = DordeRoNativePINVOKE.DordeRo_PageRange_ToString(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Reference identity is a shortcut; otherwise the operator compares the native values.
		/// </summary>
		public Boolean Equals(PageRange other) {
			if ((Object)other == null) {
				return false;
			}

			if ((Object)this == other) {
				return true;
			}
		
			return this == other;
		}
		
		public override Boolean Equals(Object obj)  {
			if (obj == null) {
				return false;
			}

			if ((Object)this == obj) {
				return true;
			}
		
			// An exact runtime type match is required, so an instance of a derived type never
			// equals a plain PageRange.
			if (obj.GetType() != this.GetType()) {
				return false;
			}
		
			return Equals((PageRange)obj);
		}

		/// <summary>
		/// A native hash of 0 is indistinguishable from "not computed", so it is fetched again on
		/// each call.
		/// </summary>
		public override int GetHashCode() {
			if (this.hashCode == 0) {
				this.hashCode = GetNativeHashCode();
			}
			return this.hashCode;
		}

		/// <summary>
		/// Two nulls are equal and null never equals a non-null range; otherwise the native
		/// comparison decides.
		/// </summary>
		public static bool operator ==(PageRange obj1, PageRange obj2) {
			if ((Object)obj1 == null) {
				return (Object)obj2 == null;
			}

			if ((Object)obj2 == null) {
				return false;
			}
		
			return obj1.IsEqual(obj2);
		}

		/// <summary>
		/// Defined as the negation of ==, so the two operators always agree.
		/// </summary>
		public static bool operator !=(PageRange obj1, PageRange obj2) {
			return !(obj1 == obj2);
		}

		private bool IsEqual(PageRange value) {
			bool ret = DordeRoNativePINVOKE.DordeRo_PageRange_IsEqual(swigCPtr, PageRange.getCPtr(value));
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		internal int GetNativeHashCode() {
			int ret = DordeRoNativePINVOKE.DordeRo_PageRange_GetNativeHashCode(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		internal int GetMemorySize() {
			int ret = DordeRoNativePINVOKE.DordeRo_PageRange_GetMemorySize(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		internal void OnMemorySizeChanged() {
			DordeRoNativePINVOKE.DordeRo_PageRange_OnMemorySizeChanged(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Count, First and Last are read from the native object on every access, with no managed
		/// caching.
		/// </summary>
		public int Count {
			get {
				int ret = DordeRoNativePINVOKE.DordeRo_PageRange_Count_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}

		public int First {
			get {
				int ret = DordeRoNativePINVOKE.DordeRo_PageRange_First_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}

		public int Last {
			get {
				int ret = DordeRoNativePINVOKE.DordeRo_PageRange_Last_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
  }
}
