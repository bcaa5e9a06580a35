/*
 * Wraps a native link annotation as a PdfAnnot subclass and exposes its action and destination as
 * read-only properties. The constructor pairs the derived pointer with an owned upcast pointer for
 * the base and reports memory pressure only at this level. Every property read crosses into native
 * code and checks for a pending exception. Dispose releases the derived object before the base
 * chain.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;

public class PdfLink : PdfAnnot {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// Measurement is turned off for the base so the size reported below is not also counted by
  /// PdfAnnot and PdfItem.
  /// </summary>
  internal PdfLink(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfLink_SWIGSmartPtrUpcast(cPtr), true, false) {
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

  internal static HandleRef getCPtr(PdfLink obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfLink(swigCPtr);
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

  public PdfLink(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfLink(PdfDocument.getCPtr(pdfDocument)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfAction A { get {
    // Nothing is cached; each read of A calls native code again and builds a new wrapper.
    return GetA();
  } }

  private PdfAction GetA() {
    // The native result is wrapped by makePdfAction with false as its ownership argument.
    PdfAction ret = DordeRoNativePINVOKE.makePdfAction(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfLink_GetA(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfItem Dest { get {
    return GetDest();
  } }

  private PdfItem GetDest() {
    // Dest is typed only as PdfItem; the wrapper comes from makePdfItem with false as its
    // ownership argument.
    PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfLink_GetDest(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static PdfLink DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfLink_DynamicCast(PdfItem.getCPtr(value));
    // A zero pointer, meaning the item is not a link, gives null.
    PdfLink ret = (cPtr == IntPtr.Zero) ? null : new PdfLink(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
