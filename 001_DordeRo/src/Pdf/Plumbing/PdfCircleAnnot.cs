/*
 * Wraps a native circle annotation as a PdfMarkupAnnot, with a constructor tied to a PdfDocument
 * and a DynamicCast from any PdfItem. The wrapper keeps its own native handle and ownership flag
 * alongside the base's upcast handle. It reports native memory to the garbage collector and
 * removes that pressure when disposed.
 */
namespace DordeRo.Pdf.Plumbing {
using System;
using System.Runtime.InteropServices;

public class PdfCircleAnnot : PdfMarkupAnnot {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base is built from the upcast pointer; pressure is added only for a non-zero pointer with
  /// calcMemSize set and a positive GetMemorySize.
  /// </summary>
  internal PdfCircleAnnot(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfCircleAnnot_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (cPtr != IntPtr.Zero) {
        if (calcMemSize) {
           if ((nativeSize = GetMemorySize()) > 0)
              GC.AddMemoryPressure(nativeSize);
            }
          }
  }

  internal static HandleRef getCPtr(PdfCircleAnnot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The owned native object is deleted at most once, then the base is disposed, then the recorded
  /// pressure is removed and nativeSize reset to 0.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfCircleAnnot(swigCPtr);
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

  public PdfCircleAnnot(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfCircleAnnot(PdfDocument.getCPtr(pdfDocument)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the item is not a circle annotation; otherwise it returns a new wrapper that
  /// owns its pointer.
  /// </summary>
  internal static PdfCircleAnnot DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfCircleAnnot_DynamicCast(PdfItem.getCPtr(value));
    PdfCircleAnnot ret = (cPtr == IntPtr.Zero) ? null : new PdfCircleAnnot(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
