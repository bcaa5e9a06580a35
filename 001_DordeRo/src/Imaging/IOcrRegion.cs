/*
 * Wraps a native OCR region behind a managed handle. It reads the region's offsets, size and kind
 * through native calls, and after each call it rethrows any exception the native side left
 * pending. Construction asks the native object for its memory size and reports that size to the
 * garbage collector. Disposal, whether explicit or from the finalizer, deletes the native object
 * only when this wrapper owns it, then withdraws the reported memory pressure. Equality and
 * hashing go to a native comparison and a native hash, and the hash is cached in a field after
 * first use.
 */
using System.Runtime.InteropServices;

namespace DordeRo.Imaging
{
    /// <summary>
    /// Base class for the different kinds of OCR regions.
    /// </summary>
    public class IOcrRegion : System.IEquatable<IOcrRegion>, System.IDisposable
    {
        /// <summary>
        /// Native pointer paired with this wrapper, which keeps the wrapper reachable for the
        /// length of each native call; it becomes a zero handle once disposed.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// True while this wrapper must delete the native object. It is cleared before the delete,
        /// so a repeated dispose cannot delete the object twice.
        /// </summary>
        private bool swigCMemOwnBase;

        /// <summary>
        /// Bytes reported to the GC as memory pressure, or zero when none was added, so disposal
        /// removes exactly what the constructor added.
        /// </summary>
        private int nativeSize;

        /// <summary>
        /// Cached native hash, where 0 means not yet fetched; a region whose native hash really is
        /// 0 asks native code again on every call.
        /// </summary>
        private int hashCode;

        /// <summary>
        /// Read live from the native object on each access; Dx, Dy, Width and Height keep no
        /// managed copy.
        /// </summary>
        public int Dx
        {
            get
            {
                int ret = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegion_Dx_get(this.swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
        }

        public int Dy
        {
            get
            {
                int ret = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegion_Dy_get(this.swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
        }

        public int Width
        {
            get
            {
                int ret = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegion_Width_get(this.swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
        }

        public int Height
        {
            get
            {
                int ret = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegion_Height_get(this.swigCPtr);
                if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
                return ret;
            }
        }

        /// <summary>
        /// Pressure is added only when the pointer is non-null, calcMemSize is set and the native
        /// size is positive. For example, a reported size of 4096 adds 4096 bytes, which Dispose
        /// later removes.
        /// </summary>
        internal IOcrRegion(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true)
        {
            swigCMemOwnBase = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);

            if (global::System.IntPtr.Zero != cPtr)
            {
                if (calcMemSize)
                {
                    if ((this.nativeSize = this.GetMemorySize()) > 0)
                    {
                        System.GC.AddMemoryPressure(this.nativeSize);
                    }
                }
            }
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so the native call receives a null pointer rather
        /// than the managed call failing on null.
        /// </summary>
        internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IOcrRegion obj)
        {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~IOcrRegion()
        {
            Dispose(false);
        }

        /// <summary>
        /// The finalizer is suppressed because the work it would do has just run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs under a lock on this object so that concurrent dispose calls do not interleave. A
        /// non-owning wrapper only drops its handle and leaves the native object to its owner.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    if (swigCMemOwnBase)
                    {
                        swigCMemOwnBase = false;
                        DordeRoNativePINVOKE.delete_DordeRo_Imaging_IOcrRegion(swigCPtr);
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }

                // Checked even when the handle was already zero; resetting the size to 0 makes
                // sure the pressure is withdrawn only once.
                if (this.nativeSize > 0)
                {
                    System.GC.RemoveMemoryPressure(this.nativeSize);
                    this.nativeSize = 0;
                }
            }
        }

        /// <summary>
        /// The new native object is owned by this wrapper. The pending-exception check runs only
        /// after the chained constructor has wrapped the pointer and measured its size.
        /// </summary>
        public IOcrRegion() : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_IOcrRegion(), true)
        {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public OcrRegionType GetObjectType()
        {
            // The native integer is cast straight to OcrRegionType, with no range check.
            OcrRegionType ret = (OcrRegionType)DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegion_GetObjectType(this.swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Distinct wrappers are equal when the native comparison says so, so two handles to equal
        /// regions compare equal.
        /// </summary>
        public bool Equals(IOcrRegion other)
        {
            if ((object)other == null)
            {
                return false;
            }

            if ((object)this == (object)other)
            {
                return true;
            }

            return this == other;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((object)this == obj)
            {
                return true;
            }

            // Requires the exact same runtime type, so through this overload a derived region
            // never equals a base IOcrRegion, even where the typed Equals would return true.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((IOcrRegion)obj);
        }

        public override int GetHashCode()
        {
            if (hashCode == 0)
            {
                hashCode = GetNativeHashCode();
            }

            return hashCode;
        }

        /// <summary>
        /// Null on both sides is equal and null on one side is not; only two non-null regions reach
        /// the native comparison. The casts to object stop this operator from calling itself.
        /// </summary>
        public static bool operator ==(IOcrRegion obj1, IOcrRegion obj2)
        {
            if ((object)obj1 == null)
            {
                return (object)obj2 == null;
            }

            if ((object)obj2 == null)
            {
                return false;
            }

            return obj1.IsEqual(obj2);
        }

        public static bool operator !=(IOcrRegion obj1, IOcrRegion obj2)
        {
            return !(obj1 == obj2);
        }

        private bool IsEqual(IOcrRegion value)
        {
            bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegion_IsEqual(this.swigCPtr, IOcrRegion.getCPtr(value));
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        internal int GetNativeHashCode()
        {
            int ret = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegion_GetNativeHashCode(this.swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        internal int GetMemorySize()
        {
            int ret = DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegion_GetMemorySize(this.swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Forwards to the native object only; the nativeSize recorded at construction stays as it
        /// was.
        /// </summary>
        internal void OnMemorySizeChanged()
        {
            DordeRoNativePINVOKE.DordeRo_Imaging_IOcrRegion_OnMemorySizeChanged(this.swigCPtr);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }
    }
}
