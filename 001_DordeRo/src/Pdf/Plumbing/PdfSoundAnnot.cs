/*
 * Wraps a native sound annotation, a kind of markup annotation, so managed code can create one for
 * a document or cast a general item to it. Like its sibling wrappers, it keeps its own pointer and
 * ownership flag while PdfMarkupAnnot owns a separate upcast pointer. The native size is added as
 * GC pressure at construction and removed on Dispose, after the base is released. A pending native
 * exception is rethrown after each call.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;

public class PdfSoundAnnot : PdfMarkupAnnot {
  /// <summary>
  /// calcMemSize is false for the base so the native size is reported only once, here.
  /// </summary>
  internal PdfSoundAnnot(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfSoundAnnot_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
        if (IntPtr.Zero != cPtr)
            if (calcMemSize)
                if ((nativeSize = GetMemorySize()) > 0)
                    GC.AddMemoryPressure(nativeSize);
  }

  /// <summary>
  /// A null argument becomes a zero handle for the native call.
  /// </summary>
  internal static HandleRef getCPtr(PdfSoundAnnot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
    private HandleRef swigCPtr;
    private bool swigCMemOwnDerived;
    private int nativeSize;


  protected override void Dispose(bool disposing) {
        // The lock and the flag cleared before deletion keep repeated Dispose calls from deleting
        // the native object twice.
        lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwnDerived) {
                    swigCMemOwnDerived = false;
                    DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfSoundAnnot(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            // nativeSize is zeroed once its pressure is removed, so later Dispose calls remove
            // nothing.
            base.Dispose(disposing);
                if (nativeSize > 0) {
                    GC.RemoveMemoryPressure(nativeSize);
                    nativeSize = 0;
                }
        }
  }

  public PdfSoundAnnot(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfSoundAnnot(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static PdfSoundAnnot DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfSoundAnnot_DynamicCast(PdfItem.getCPtr(value));
    // Null is returned when the native cast gives zero, meaning the item is not a sound
    // annotation.
    PdfSoundAnnot ret = (cPtr == IntPtr.Zero) ? null : new PdfSoundAnnot(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
