/*
 * Wraps a native text annotation as a PdfMarkupAnnot, with its own owned handle next to the base
 * class's. It is either built for a PdfDocument or obtained from a PdfItem through DynamicCast,
 * which yields null when the native cast returns no object.
 */
namespace DordeRo.Pdf.Plumbing {
using System;
using System.Runtime.InteropServices;

public class PdfTextAnnot : PdfMarkupAnnot {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// Passing calcMemSize false to the base keeps memory pressure from being added twice for one
  /// object.
  /// </summary>
  internal PdfTextAnnot(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfTextAnnot_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  internal static HandleRef getCPtr(PdfTextAnnot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfTextAnnot(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base cleanup runs after this class has released its own handle, and the memory pressure
      // added here is removed afterwards.
      base.Dispose(disposing);
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }

    }
  }

  public PdfTextAnnot(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfTextAnnot(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static new PdfTextAnnot DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfTextAnnot_DynamicCast(PdfItem.getCPtr(value));
    // A successful cast is wrapped as owned, so disposing the result deletes the native object.
    PdfTextAnnot ret = (cPtr == IntPtr.Zero) ? null : new PdfTextAnnot(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
