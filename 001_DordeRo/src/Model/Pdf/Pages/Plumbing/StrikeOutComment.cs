/*
 * Wraps a native strike-out comment reached through a handle, keeping its own handle and ownership
 * flag on top of the Comment base and reporting the native object's size to the garbage collector
 * as memory pressure. Construction records ownership and pressure, Dispose undoes both, and
 * DynamicCast turns an Annotation into this type or null.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {
    using System;
    using global::System.Runtime.InteropServices;

    public class StrikeOutComment : Comment {
        private new HandleRef swigCPtr;
        private bool swigCMemOwnDerived;
        private new int nativeSize;

        /// <summary>
        /// The base gets the upcast pointer while this instance keeps the raw one; pressure is
        /// added only for a nonzero pointer, with calcMemSize set, and a positive GetMemorySize
        /// result.
        /// </summary>
        internal StrikeOutComment(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutComment_SWIGSmartPtrUpcast(cPtr), true, false) {
            this.swigCMemOwnDerived = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);

            if (IntPtr.Zero != cPtr)
                if (calcMemSize)
                    if ((this.nativeSize = this.GetMemorySize()) > 0)
                        GC.AddMemoryPressure(this.nativeSize);
        }

        internal static HandleRef getCPtr(StrikeOutComment obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(Boolean disposing) {
            // The ownership flag is cleared before the native delete so a second Dispose cannot
            // free twice, and nativeSize is zeroed after removal so the pressure is subtracted
            // once.
            lock (this) {
                if (this.swigCPtr.Handle != IntPtr.Zero) {
                    if (this.swigCMemOwnDerived) {
                        this.swigCMemOwnDerived = false;
                        DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutComment(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
                if (this.nativeSize > 0) {
                    GC.RemoveMemoryPressure(this.nativeSize);
                    this.nativeSize = 0;
                }
            }
        }

        public StrikeOutComment() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutComment(), true, true) {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public override String ToString() {
            String ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutComment_ToString(this.swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        internal static StrikeOutComment DynamicCast(Annotation value) {
            IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_StrikeOutComment_DynamicCast(Annotation.getCPtr(value));
            // A zero pointer from the native cast yields null; any other result owns its pointer.
            StrikeOutComment ret = (cPtr == IntPtr.Zero) ? null : new StrikeOutComment(cPtr, true, true);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

    }

}
