/*
 * Wraps a native file attachment annotation as a PdfMarkupAnnot. The wrapper keeps its own handle
 * next to the base class's upcast handle. It reports the native object's memory size to the
 * garbage collector and gives the handle and that pressure back on disposal.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;

public class PdfFileAttachmentAnnot : PdfMarkupAnnot {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base gets the upcast pointer with the fixed flags true and false, whatever cMemoryOwn is.
  /// This wrapper's own ownership lives in swigCMemOwnDerived. Memory pressure is added only for a
  /// nonzero pointer with calcMemSize set and a positive size.
  /// </summary>
  internal PdfFileAttachmentAnnot(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true)
    : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfFileAttachmentAnnot_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize){
        if ((nativeSize = this.GetMemorySize()) > 0){
          System.GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(PdfFileAttachmentAnnot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under one lock it frees the owned derived handle, disposes the base, then removes the recorded
  /// pressure and zeroes nativeSize so a repeated call removes none.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfFileAttachmentAnnot(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0){
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public PdfFileAttachmentAnnot(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfFileAttachmentAnnot(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero result from the native cast gives null; otherwise the new wrapper owns its pointer and
  /// computes its memory size.
  /// </summary>
  internal static PdfFileAttachmentAnnot DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfFileAttachmentAnnot_DynamicCast(PdfItem.getCPtr(value));
    PdfFileAttachmentAnnot ret = (cPtr == IntPtr.Zero) ? null : new PdfFileAttachmentAnnot(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
