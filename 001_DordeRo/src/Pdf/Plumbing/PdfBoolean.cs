/*
 * Wraps a native boolean PDF object as a PdfItem and exposes its Value and text form through
 * DordeRoNativePINVOKE calls. The base PdfItem receives an upcast pointer, while this class keeps
 * its own handle and ownership flag for the derived native object. The native object's size is
 * reported to the garbage collector as memory pressure, and Dispose removes it again.
 */
namespace DordeRo.Pdf.Plumbing {
using System;
using System.Runtime.InteropServices;

public class PdfBoolean : PdfItem {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes reported through GC.AddMemoryPressure; it stays 0 when none was added.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The upcast pointer goes to the base, while cPtr itself is kept here. Pressure is added only
  /// for a non-zero pointer, with calcMemSize set and a positive GetMemorySize result.
  /// </summary>
  internal PdfBoolean(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfBoolean_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (cPtr != IntPtr.Zero) {
        if (calcMemSize) {
           if ((nativeSize = GetMemorySize()) > 0)
              GC.AddMemoryPressure(nativeSize);
            }
          }
  }

  internal static HandleRef getCPtr(PdfBoolean obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The derived native object is deleted first if owned, then the base disposes its own handle,
  /// then the exact pressure that was added is removed. Resetting nativeSize to 0 stops a second
  /// Dispose from removing it twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfBoolean(swigCPtr);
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

  public PdfBoolean(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfBoolean__SWIG_1(PdfDocument.getCPtr(pdfDocument)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfBoolean_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native cast gives a zero pointer, that is, when the item is not a
  /// boolean. A successful result is a new wrapper that owns its pointer.
  /// </summary>
  internal static PdfBoolean DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfBoolean_DynamicCast(PdfItem.getCPtr(value));
    PdfBoolean ret = (cPtr == IntPtr.Zero) ? null : new PdfBoolean(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both accessors act directly on the native object, so the value is never cached in managed
  /// memory.
  /// </summary>
  public bool Value {
    set {
      DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfBoolean_Value_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfBoolean_Value_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
