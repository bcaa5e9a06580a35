/*
 * Wraps a native PdfAction object, and its one extra call, GetUri, reads a string from it. It
 * keeps an owned handle, an ownership flag and a native size of its own. In Dispose it releases
 * these before handing off to the base class. DynamicCast turns a PdfItem into this type, or into
 * null when the native cast finds no match.
 */
namespace DordeRo.Pdf.Plumbing {
using System;
using System.Runtime.InteropServices;

public class PdfUriDictionary : PdfAction {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base gets the upcast pointer as owned but skips the size query, so only this constructor
  /// adds memory pressure for the object.
  /// </summary>
  internal PdfUriDictionary(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfUriDictionary_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  internal static HandleRef getCPtr(PdfUriDictionary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfUriDictionary(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      // nativeSize stays at zero or below when calcMemSize was false or the size query returned
      // nothing, and in that case no pressure is removed.
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }

    }
  }

  public PdfUriDictionary(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfUriDictionary(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetUri() {
    // The string is read from the native object on every call, and nothing is cached in this
    // wrapper.
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfUriDictionary_GetUri(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static new PdfUriDictionary DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfUriDictionary_DynamicCast(PdfItem.getCPtr(value));
    // Returns null for a zero pointer; otherwise an owned wrapper whose Dispose deletes the native
    // object.
    PdfUriDictionary ret = (cPtr == IntPtr.Zero) ? null : new PdfUriDictionary(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
