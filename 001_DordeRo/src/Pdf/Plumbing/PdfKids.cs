/*
 * Wraps a native kids array as a PdfArray. The base is built from an upcast pointer that it owns
 * but does not measure. This class keeps the derived pointer, its own ownership flag and the
 * memory pressure it reported. Dispose deletes the derived native object first, then lets the base
 * release its handle, then removes this class's pressure.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;

public class PdfKids : PdfArray {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// Passing false for calcMemSize leaves the base's nativeSize at 0, so the base Dispose removes
  /// no pressure and the figure reported below is the only one.
  /// </summary>
  internal PdfKids(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfKids_SWIGSmartPtrUpcast(cPtr), true, false) {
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

  internal static HandleRef getCPtr(PdfKids obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfKids(swigCPtr);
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

  public PdfKids(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfKids(PdfDocument.getCPtr(pdfDocument)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static PdfKids DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfKids_DynamicCast(PdfItem.getCPtr(value));
    // A zero pointer from the native cast means the item is not a kids array, and null is
    // returned; a successful cast gets a wrapper that owns its result.
    PdfKids ret = (cPtr == IntPtr.Zero) ? null : new PdfKids(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
