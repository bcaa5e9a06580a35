/*
 * Wraps a native line annotation as a PdfMarkupAnnot subclass, holding its own derived pointer and
 * ownership flag beside the base's upcast pointer. Only this level measures native size and adds
 * it as GC memory pressure. Dispose deletes the derived object if owned, hands off to the base
 * chain, and then removes the pressure it reported.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;

public class PdfLineAnnot : PdfMarkupAnnot {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base gets its own upcast pointer with ownership true and measurement off, so each level
  /// frees its own handle while the size is counted once.
  /// </summary>
  internal PdfLineAnnot(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfLineAnnot_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
       if (calcMemSize) {
          if ((
          nativeSize = GetMemorySize()) > 0) {
              GC.AddMemoryPressure(nativeSize);
          }
       }
    }
  }

  internal static HandleRef getCPtr(PdfLineAnnot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfLineAnnot(swigCPtr);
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

  public PdfLineAnnot(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfLineAnnot(PdfDocument.getCPtr(pdfDocument)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static PdfLineAnnot DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfLineAnnot_DynamicCast(PdfItem.getCPtr(value));
    // A failed native cast returns a zero pointer and gives null here; otherwise the caller gets a
    // wrapper that owns the cast result.
    PdfLineAnnot ret = (cPtr == IntPtr.Zero) ? null : new PdfLineAnnot(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
