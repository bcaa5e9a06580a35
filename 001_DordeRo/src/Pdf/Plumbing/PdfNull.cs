/*
 * Wraps a native PDF null item as a PdfItem. The base class receives its own upcast handle, while
 * this class keeps a separate handle and ownership flag for the derived native object. The native
 * size is reported to the garbage collector as memory pressure and withdrawn on Dispose.
 * DynamicCast turns a PdfItem into this type, or returns null when the native cast fails.
 */
namespace DordeRo.Pdf.Plumbing
{

using System;
using System.Runtime.InteropServices;

public class PdfNull : PdfItem {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize = 0;
  /// <summary>
  /// The base is given the upcast pointer with arguments true and false, and ownership of the
  /// derived pointer stays here. Memory pressure is added only when the pointer is non-zero,
  /// calcMemSize is true and GetMemorySize is positive. The amount added is stored in nativeSize so
  /// that Dispose removes exactly the same amount.
  /// </summary>
  internal PdfNull(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNull_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    if(global::System.IntPtr.Zero != cPtr)
      if(calcMemSize)
        if(0 < (nativeSize = GetMemorySize()))
          global::System.GC.AddMemoryPressure(nativeSize);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(PdfNull obj) {
    return (obj == null)?new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero):obj.swigCPtr;
  }

  /// <summary>
  /// The derived handle is deleted first, then the base disposes, then the pressure is removed.
  /// nativeSize is reset to 0 so a repeated Dispose removes nothing a second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwnDerived) {
        swigCMemOwnDerived = false;
        DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfNull(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      base.Dispose(disposing);
      if(0 < nativeSize) {
        global::System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public PdfNull(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfNull(PdfDocument.getCPtr(pdfDocument)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNull_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native cast means value is not this type, and the result is null.
  /// Otherwise a new wrapper that owns the pointer is returned.
  /// </summary>
  internal static PdfNull DynamicCast(PdfItem value) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNull_DynamicCast(PdfItem.getCPtr(value));
    PdfNull ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfNull(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
