/*
 * Wraps a native bookmarks collection handle, keeping its own pointer and ownership flag beside
 * the upcast pointer handed to the SolidCollection base. The constructor can report the native
 * object's size to the garbage collector as memory pressure. Dispose frees the native object at
 * most once, clears the handle, disposes the base and then removes that same pressure. DynamicCast
 * asks the native side to cast a SolidObject and wraps any non-zero result as an owning instance.
 */
namespace DordeRo.Model
{
    using DordeRo.Model.Plumbing;
    using System;
    using System.Runtime.InteropServices;

    public class BookmarksCollection : SolidCollection
    {
        private HandleRef swigCPtr;
        private bool swigCMemOwnDerived;
        private int nativeSize;

        internal BookmarksCollection(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_BookmarksCollection_SWIGSmartPtrUpcast(cPtr), true, false)
        {
            this.swigCMemOwnDerived = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
            // A zero pointer skips sizing, so nativeSize stays 0 and Dispose later removes no
            // pressure.
            if (IntPtr.Zero != cPtr)
            {
                if (calcMemSize && ((this.nativeSize = this.GetMemorySize()) > 0))
                {
                    GC.AddMemoryPressure(this.nativeSize);
                }
            }
        }

        internal static HandleRef getCPtr(BookmarksCollection obj)
        {
            return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
        }

        protected override void Dispose(bool disposing)
        {
            lock (this)
            {
                if (this.swigCPtr.Handle != IntPtr.Zero)
                {
                    if (this.swigCMemOwnDerived)
                    {
                        // The flag is cleared before the delete call, so a repeated Dispose, or
                        // the finalizer after an explicit Dispose, finds nothing left to delete.
                        this.swigCMemOwnDerived = false;
                        DordeRoNativePINVOKE.delete_DordeRo_Model_BookmarksCollection(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
                // Only the amount added in the constructor is removed, and nativeSize is reset so
                // that no later call removes it again.
                if (this.nativeSize > 0)
                {
                    GC.RemoveMemoryPressure(this.nativeSize);
                    this.nativeSize = 0;
                }
            }
        }

        internal static BookmarksCollection DynamicCast(SolidObject value)
        {
            IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_BookmarksCollection_DynamicCast(SolidObject.getCPtr(value));
            BookmarksCollection collection = (cPtr == IntPtr.Zero) ? null : new BookmarksCollection(cPtr, true, true);
            // The pending native exception is checked after the wrapper is built, so a native
            // error still throws even when a pointer came back.
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
            {
                throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            }
            return collection;
        }
    }
}
