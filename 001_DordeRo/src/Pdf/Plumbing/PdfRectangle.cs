/*
 * Wraps a native rectangle object that is also a PDF array, built either empty or from a position
 * and size, and exposes its four edges as read-only doubles. The instance keeps its own native
 * pointer and ownership flag beside the upcast pointer given to PdfArray. The native size is added
 * as GC memory pressure once at construction and removed in Dispose after the base is released.
 * Each native call is followed by a check that rethrows a pending native exception.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;

public class PdfRectangle : PdfArray {
  /// <summary>
  /// The base gets an owning upcast pointer with calcMemSize false, so pressure is counted only by
  /// this constructor.
  /// </summary>
  internal PdfRectangle(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfRectangle_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
        if (IntPtr.Zero != cPtr)
            if (calcMemSize)
                if ((nativeSize = GetMemorySize()) > 0)
                    GC.AddMemoryPressure(nativeSize);
  }

  /// <summary>
  /// Returns a zero handle for null so native calls receive a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(PdfRectangle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
    private HandleRef swigCPtr;
    private bool swigCMemOwnDerived;
    private int nativeSize;


  protected override void Dispose(bool disposing) {
        // Clearing the ownership flag before deleting, under the lock, keeps a repeated Dispose
        // from deleting the native rectangle twice.
        lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwnDerived) {
                    swigCMemOwnDerived = false;
                    DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfRectangle(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            // Pressure is removed only after the base is released, and nativeSize drops to 0 so it
            // is never removed twice.
            base.Dispose(disposing);
                if (nativeSize > 0) {
                    GC.RemoveMemoryPressure(nativeSize);
                    nativeSize = 0;
                }
        }
  }

  public PdfRectangle(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfRectangle__SWIG_0(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The four numbers go to the native constructor unchanged; the wrapper itself does no range or
  /// sign checks on width or height.
  /// </summary>
  public PdfRectangle(PdfDocument pdfDocument, double x, double y, double width, double height) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfRectangle__SWIG_1(PdfDocument.getCPtr(pdfDocument), x, y, width, height), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static PdfRectangle DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfRectangle_DynamicCast(PdfItem.getCPtr(value));
    // Zero from the native cast means the item is not a rectangle, giving null; a non-zero result
    // is wrapped as an owning instance.
    PdfRectangle ret = (cPtr == IntPtr.Zero) ? null : new PdfRectangle(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each edge is fetched from the native object on every read; nothing is cached, so later native
  /// changes show up at once.
  /// </summary>
  public double Top {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfRectangle_Top_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double Left {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfRectangle_Left_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double Right {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfRectangle_Right_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double Bottom {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfRectangle_Bottom_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
