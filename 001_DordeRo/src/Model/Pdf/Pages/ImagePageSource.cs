/*
 * Wraps a native image page source and deletes it on Dispose when this wrapper owns it. The size
 * GetMemorySize reports is registered with the garbage collector as memory pressure. The list of
 * image pages is fetched from native code once, cached, and shared by the indexer and both
 * enumerators. Fetching the list measures the native size again and replaces the pressure
 * registered before.
 */
namespace DordeRo.Model.Pdf.Pages {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

    public class ImagePageSource : IPageSource, IEnumerable<ImagePageHolder> {
        private HandleRef swigCPtr;
        private bool swigCMemOwnDerived;
        /// <summary>
        /// Bytes currently registered with GC.AddMemoryPressure. Keeping the amount lets exactly
        /// the same amount be removed later.
        /// </summary>
        private int nativeSize = 0;
        /// <summary>
        /// Cached page list, filled by the first GetImagePages call.
        /// </summary>
        private ImagePageHoldersCollection childrenCollection;

        /// <summary>
        /// The base receives the upcast pointer. Pressure is added only when the pointer is
        /// non-zero, calcMemSize is true and the measured size is positive.
        /// </summary>
        internal ImagePageSource(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true): base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageSource_SWIGSmartPtrUpcast(cPtr), true, false) {
            swigCMemOwnDerived = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
            if(IntPtr.Zero != cPtr)
            {
                if(calcMemSize)
                {
                    if ((nativeSize = GetMemorySize()) > 0)
                        GC.AddMemoryPressure(nativeSize);
                }
            }
        }

        internal static HandleRef getCPtr(ImagePageSource obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Deletes the native object if owned and zeroes the handle. It then lets the base clean up
        /// and removes exactly the pressure still registered.
        /// </summary>
        protected override void Dispose(bool disposing) {
        lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero)
                {
                    if (swigCMemOwnDerived) {
                        swigCMemOwnDerived = false;
                        DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_ImagePageSource(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
                if(nativeSize > 0)
                {
                    GC.RemoveMemoryPressure(nativeSize);
                    nativeSize = 0;
                }
           }
        }

    System.Collections.Generic.IEnumerator<ImagePageHolder> global::System.Collections.Generic.IEnumerable<ImagePageHolder>.GetEnumerator() {
      return GetImagePages().GetEnumerator();
    }

    System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
      return GetImagePages().GetEnumerator();
    }

    public ImagePageHolder this[int index] {
      get { return GetImagePages()[index]; }
    }

    /// <summary>
    /// The list is wrapped without ownership, so disposing it leaves the native pages alone.
    /// Setting owner keeps this source reachable while the list is.
    /// </summary>
    public ImagePageHoldersCollection GetImagePages()
    {
      if (childrenCollection == null)
      {
        childrenCollection = Native_GetImagePages();
        childrenCollection.owner = this;
      }
      return childrenCollection;
    }

    /// <summary>
    /// Swaps the old pressure for a new measurement taken after the native fetch. For example, with
    /// 4096 registered and 6144 measured, it removes 4096 and adds 6144.
    /// </summary>
    private ImagePageHoldersCollection Native_GetImagePages() {
        ImagePageHoldersCollection ret = new ImagePageHoldersCollection(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageSource_GetImagePages(swigCPtr), false);
        if (nativeSize > 0)
            GC.RemoveMemoryPressure(nativeSize);
        if ((nativeSize = GetMemorySize()) > 0)
            GC.AddMemoryPressure(nativeSize);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// Returns null when the native cast yields a zero pointer; otherwise the new wrapper owns its
    /// pointer.
    /// </summary>
    internal static ImagePageSource DynamicCast(IPageSource value) {
        IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageSource_DynamicCast(IPageSource.getCPtr(value));
        ImagePageSource ret = (cPtr == IntPtr.Zero) ? null : new ImagePageSource(cPtr, true);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// The enum crosses to and from native code as its int value.
    /// </summary>
    public DordeRo.Pdf.Repair.RepairResult RepairIssue {
      set {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageSource_RepairIssue_set(swigCPtr, (int)value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ImagePageSource_RepairIssue_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return (DordeRo.Pdf.Repair.RepairResult)ret;
      }
    }

    }
}
