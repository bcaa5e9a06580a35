/*
 * Wraps a native caret annotation as a PdfMarkupAnnot, with a constructor tied to a PdfDocument
 * and a DynamicCast from any PdfItem. The wrapper keeps its own native handle and ownership flag
 * next to the base's upcast one. It reports native memory to the garbage collector and removes
 * that pressure on Dispose.
 */
namespace DordeRo.Pdf.Plumbing {
using System;
using System.Runtime.InteropServices;

public class PdfCaretAnnot : PdfMarkupAnnot {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base gets the upcast pointer; memory pressure is added only for a non-zero pointer with
  /// calcMemSize set and a positive GetMemorySize.
  /// </summary>
  internal PdfCaretAnnot(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfCaretAnnot_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (cPtr != IntPtr.Zero) {
        if (calcMemSize) {
           if ((nativeSize = GetMemorySize()) > 0)
              GC.AddMemoryPressure(nativeSize);
            }
          }
  }

  internal static HandleRef getCPtr(PdfCaretAnnot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The owned native object is deleted once, then the base is disposed, and then the recorded
  /// pressure is removed and nativeSize zeroed.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfCaretAnnot(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
        if (nativeSize > 0) {
           GC.RemoveMemoryPressure(nativeSize);
                 nativeSize = 0;
                }
    }
  }

  public PdfCaretAnnot(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfCaretAnnot(PdfDocument.getCPtr(pdfDocument)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gives null when the native cast returns a zero pointer, so callers can test whether an item is
  /// a caret annotation.
  /// </summary>
  internal static PdfCaretAnnot DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfCaretAnnot_DynamicCast(PdfItem.getCPtr(value));
    PdfCaretAnnot ret = (cPtr == IntPtr.Zero) ? null : new PdfCaretAnnot(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
