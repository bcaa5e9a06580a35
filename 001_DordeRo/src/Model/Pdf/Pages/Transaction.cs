/*
 * Wraps a native transaction reached through DordeRoNativePINVOKE calls on a HandleRef and exposes
 * its Operation and Parameter as properties. When built over a non-zero pointer, it asks the
 * native side for its memory size and reports that size to the garbage collector as memory
 * pressure, which Dispose removes again. The ownership flag passed at construction decides whether
 * disposal deletes the native object. Equality is native, and the hash code is fetched from native
 * code once and then cached.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model.Pdf.Pages {
    public class Transaction : IEquatable<Transaction>, global::System.IDisposable {
        private HandleRef swigCPtr;
        private bool swigCMemOwnBase;
        /// <summary>
        /// Bytes reported through GC.AddMemoryPressure, kept so that Dispose removes exactly the
        /// same amount; only the constructor sets it.
        /// </summary>
        int nativeSize = 0;
        /// <summary>
        /// Cached native hash, where 0 means not fetched yet, so a native hash of 0 is fetched
        /// again on every call.
        /// </summary>
        int hashCode = 0;

        /// <summary>
        /// calcMemSize lets callers skip the GetMemorySize call; a zero pointer never triggers it,
        /// and a size of 0 or less adds no pressure. For example, a native size of 4096 adds 4096
        /// bytes here, and Dispose later removes 4096.
        /// </summary>
        internal Transaction(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
            swigCMemOwnBase = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
            if (global::System.IntPtr.Zero != cPtr) { if (calcMemSize) { if ((nativeSize = GetMemorySize()) > 0){ global::System.GC.AddMemoryPressure(nativeSize); } } }
        }
        
        internal static HandleRef getCPtr(Transaction obj) {
            return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~Transaction() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (swigCMemOwnBase) {
                        swigCMemOwnBase = false;
                        DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Transaction(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }
                // Runs after the handle check, whether or not the handle was still set; resetting
                // nativeSize to 0 keeps a repeated Dispose from removing the pressure twice.
                if (nativeSize > 0) { global::System.GC.RemoveMemoryPressure(nativeSize); nativeSize = 0; }
            }
        }

        private Operation GetOperation() {
            // Every call builds a fresh wrapper around the native operation, so two reads are
            // different managed objects.
            Operation ret = DordeRoNativePINVOKE.makeOperation(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Transaction_GetOperation(swigCPtr), false);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void SetOperation(Operation operation) {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Transaction_SetOperation(swigCPtr, DordeRo.Model.Pdf.Pages.Operation.getCPtr(operation));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        private Parameter GetParameter() {
            Parameter ret = DordeRoNativePINVOKE.makeParameter(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Transaction_GetParameter(swigCPtr), false);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void SetParameter(Parameter value) {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Transaction_SetParameter(swigCPtr, DordeRo.Model.Pdf.Pages.Parameter.getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Null is never equal and the same reference always is; anything else goes through == to
        /// the native IsEqual.
        /// </summary>
        public bool Equals(Transaction other) {
            if ((object) other == null) return false;
            if ((object) this == (object) other) return true;
            return this == other;
        }

        public override bool Equals(object obj) {
            if (obj == null) return false;
            if ((object) this == obj) return true;
            // Requires the exact same runtime type before casting, so a derived wrapper never
            // equals a base one.
            if (obj.GetType() != GetType()) return false;
            return Equals((Transaction) obj);
        }

        /// <summary>
        /// The first call fetches the hash from native code and later calls reuse it, so changes
        /// made through Operation or Parameter do not refresh it.
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                if (hashCode == 0) hashCode = GetNativeHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Two nulls are equal and a single null is not; only two non-null operands reach the
        /// native comparison.
        /// </summary>
        public static bool operator ==(Transaction obj1, Transaction obj2) {
            if ((object) obj1 == null)
                return (object) obj2 == null;
            if ((object) obj2 == null)
                return false;
            
            return obj1.IsEqual(obj2);
        }
        
        public static bool operator !=(Transaction obj1, Transaction obj2) {
            return !(obj1 == obj2);
        }

        private bool IsEqual(Transaction value) {
            bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Transaction_IsEqual(swigCPtr, getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        internal int GetNativeHashCode() {
            int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Transaction_GetNativeHashCode(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Read by the constructor to size the memory pressure; OnMemorySizeChanged leaves
        /// nativeSize as it was.
        /// </summary>
        internal int GetMemorySize() {
            int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Transaction_GetMemorySize(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        internal void OnMemorySizeChanged() {
            DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Transaction_OnMemorySizeChanged(swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Both properties go to native code on every access and run the pending-exception check.
        /// </summary>
        public Operation Operation { set { SetOperation(value); } get { return GetOperation(); } } 
        public Parameter Parameter { set { SetParameter(value); } get { return GetParameter(); } } 
    }

}
