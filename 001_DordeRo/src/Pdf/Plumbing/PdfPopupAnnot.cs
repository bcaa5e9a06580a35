/*
 * Wraps a native popup annotation so managed code can create one for a document, cast a general
 * PDF item to it, and reach its parent annotation. Each instance keeps its own native pointer and
 * ownership flag, separate from the upcast pointer handed to PdfAnnot. The native size is
 * registered once as GC memory pressure at construction. Dispose releases the owned pointer, then
 * the base, then that pressure. After every native call, any exception the native side left
 * pending is rethrown.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;

public class PdfPopupAnnot : PdfAnnot {
  /// <summary>
  /// The base receives an upcast pointer with ownership true and calcMemSize false, so memory
  /// pressure is counted only here and not a second time in the base.
  /// </summary>
  internal PdfPopupAnnot(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPopupAnnot_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
        // A zero pointer skips the size query, so a wrapper around nothing registers no pressure
        // and keeps nativeSize at 0.
        if (IntPtr.Zero != cPtr)
            if (calcMemSize)
                if ((nativeSize = GetMemorySize()) > 0)
                    GC.AddMemoryPressure(nativeSize);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side gets a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(PdfPopupAnnot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
    private HandleRef swigCPtr;
    private bool swigCMemOwnDerived;
    private int nativeSize;


  protected override void Dispose(bool disposing) {
        // The lock serialises repeated or concurrent Dispose calls, and the flag is cleared before
        // the delete, so the native object is deleted at most once.
        lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwnDerived) {
                    swigCMemOwnDerived = false;
                    DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfPopupAnnot(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            // The base is disposed after this wrapper's own pointer, and pressure is removed last;
            // nativeSize is then reset to 0 so a second Dispose removes nothing.
            base.Dispose(disposing);
                if (nativeSize > 0) {
                    GC.RemoveMemoryPressure(nativeSize);
                    nativeSize = 0;
                }
        }
  }

  public PdfPopupAnnot(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfPopupAnnot(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override PdfObject GetParentAnnotationObj() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPopupAnnot_GetParentAnnotationObj(swigCPtr);
    // A zero result means the popup has no parent and gives null; otherwise the returned wrapper
    // owns its pointer.
    PdfObject ret = (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static PdfPopupAnnot DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPopupAnnot_DynamicCast(PdfItem.getCPtr(value));
    // The native cast yields zero when the item is not a popup annotation, so callers get null
    // rather than an exception.
    PdfPopupAnnot ret = (cPtr == IntPtr.Zero) ? null : new PdfPopupAnnot(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
