/*
 * Wraps a native event-argument object behind a HandleRef, so managed code can read and set its
 * page holder and invoke-required flag through DordeRoNativePINVOKE calls. After each native call
 * the code checks SWIGPendingException, which turns an error recorded on the native side into a
 * managed exception. The ownership flag given at construction decides whether Dispose or the
 * finalizer deletes the native object, and both public constructors take ownership. Equality is
 * decided natively through IsEqual, while the hash code stays constant.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model.Pdf.Pages {
    public class ThumbnailChangedEventArgs : global::System.EventArgs, global::System.IDisposable {
        /// <summary>
        /// Handle to the native object; it is reset to IntPtr.Zero on disposal, so a second Dispose
        /// finds nothing to do.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True while this wrapper must delete the native object; it is cleared before the delete
        /// so the delete runs at most once.
        /// </summary>
        private bool swigCMemOwnBase;

        internal ThumbnailChangedEventArgs(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwnBase = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// A null wrapper yields a zero handle, so callers can pass null through to native code as
        /// a null pointer.
        /// </summary>
        internal static HandleRef getCPtr(ThumbnailChangedEventArgs obj) {
            return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Releases native memory when Dispose was never called; Dispose(true) suppresses this
        /// path.
        /// </summary>
        ~ThumbnailChangedEventArgs() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing) {
            // Serialises concurrent Dispose calls, so the check-then-clear of the ownership flag
            // cannot delete the native object twice.
            lock(this) {
                if (swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (swigCMemOwnBase) {
                        swigCMemOwnBase = false;
                        DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_ThumbnailChangedEventArgs(swigCPtr);
                    }
                    // Cleared even when this wrapper does not own the object, so later calls see a
                    // zero handle.
                    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Creates a new native object owned by this wrapper; a native failure during creation is
        /// rethrown here.
        /// </summary>
        public ThumbnailChangedEventArgs() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_ThumbnailChangedEventArgs__SWIG_0(), true) {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// customData goes to the native constructor and can be read back only through the private
        /// GetCustomData.
        /// </summary>
        public ThumbnailChangedEventArgs(global::System.IntPtr customData) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_ThumbnailChangedEventArgs__SWIG_1(customData), true) {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        private IPageHolder GetPageHolder() {
            IPageHolder ret = DordeRoNativePINVOKE.makeIPageHolder(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ThumbnailChangedEventArgs_GetPageHolder(swigCPtr), false);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void SetPageHolder(IPageHolder value) {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ThumbnailChangedEventArgs_SetPageHolder(swigCPtr, IPageHolder.getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        private global::System.IntPtr GetCustomData() {
            global::System.IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ThumbnailChangedEventArgs_GetCustomData(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Null is never equal and the same reference always is; anything else goes through the
        /// overloaded == to the native IsEqual.
        /// </summary>
        public bool Equals(ThumbnailChangedEventArgs other) {
            if ((object) other == null) return false;
            if ((object) this == (object) other) return true;
            return this == other;
        }

        public override bool Equals(object obj) {
            if (obj == null) return false;
            if ((object) this == obj) return true;
            // Requires the exact same runtime type, so a derived wrapper never equals a base one.
            if (obj.GetType() != GetType()) return false;
            return Equals((ThumbnailChangedEventArgs) obj);
        }

        /// <summary>
        /// Returns 0 for every instance, so any two objects that the native IsEqual treats as equal
        /// still share a hash code.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        /// <summary>
        /// Two nulls are equal and a single null is not; only two non-null operands reach the
        /// native comparison.
        /// </summary>
        public static bool operator ==(ThumbnailChangedEventArgs obj1, ThumbnailChangedEventArgs obj2) {
            if ((object) obj1 == null)
                return (object) obj2 == null;
            if ((object) obj2 == null)
                return false;
            
            return obj1.IsEqual(obj2);
        }
        
        public static bool operator !=(ThumbnailChangedEventArgs obj1, ThumbnailChangedEventArgs obj2) {
            return !(obj1 == obj2);
        }

        private bool IsEqual(ThumbnailChangedEventArgs value) {
            bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ThumbnailChangedEventArgs_IsEqual(swigCPtr, getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        internal int GetNativeHashCode() {
            int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ThumbnailChangedEventArgs_GetNativeHashCode(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        internal void OnMemorySizeChanged() {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ThumbnailChangedEventArgs_OnMemorySizeChanged(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Each get makes a native call and returns a wrapper built by makeIPageHolder, so compare
        /// results with == rather than by reference.
        /// </summary>
        public IPageHolder PageHolder { set { SetPageHolder(value); } get { return GetPageHolder(); } } 
        /// <summary>
        /// The flag lives in the native object; each get and each set is one native call followed
        /// by the pending-exception check.
        /// </summary>
        public bool InvokeRequired { set { DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ThumbnailChangedEventArgs_InvokeRequired_set(swigCPtr, value); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();  }  get { bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ThumbnailChangedEventArgs_InvokeRequired_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    }
}
