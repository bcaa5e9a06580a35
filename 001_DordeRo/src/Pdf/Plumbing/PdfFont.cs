/*
 * Wraps a native PDF font as a PdfDictionary and exposes read-only queries about it: base font
 * name, encoding, built-in, subset, symbolic, embedded and ToUnicode flags, status and type. Each
 * query is a native call on this wrapper's own handle, followed by a pending exception check.
 * Construction, disposal and memory pressure work as in the annotation wrapper: a separate handle
 * sits beside the base's upcast handle, pressure is added on creation and it is removed on
 * disposal.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;

public class PdfFont : PdfDictionary {
  /// <summary>
  /// Separate from the base's handle; every font query here passes this one.
  /// </summary>
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Size given to GC.AddMemoryPressure, kept so Dispose can remove the same amount; it is zero
  /// when nothing was added.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base always receives the upcast pointer with the flags true and false, while cMemoryOwn
  /// governs only swigCMemOwnDerived. Pressure is added only for a nonzero pointer, with
  /// calcMemSize set, when GetMemorySize is positive.
  /// </summary>
  internal PdfFont(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true)
    : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfFont_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize){
        if ((nativeSize = this.GetMemorySize()) > 0){
          System.GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(PdfFont obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees the owned font handle, then the base, then removes the pressure, all under one lock;
  /// nativeSize is reset to 0 so a second call removes nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfFont(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0){
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates a native font for pdfDocument, owns it and computes its memory size.
  /// </summary>
  public PdfFont(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfFont(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsPredefinedEncoding() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfFont_IsPredefinedEncoding(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every read makes a native call; the name is not cached.
  /// </summary>
  public String BaseFontName {
    get {
      return this.GetBaseFontName();
    }
  }

  private String GetBaseFontName() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfFont_GetBaseFontName(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsBuiltIn() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfFont_IsBuiltIn(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsSubset() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfFont_IsSubset(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsSymbolic() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfFont_IsSymbolic(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmbedded() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfFont_IsEmbedded(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasToUnicode() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfFont_HasToUnicode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null when the native cast returns a zero pointer; otherwise an owning wrapper whose memory
  /// size is computed.
  /// </summary>
  internal static PdfFont DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfFont_DynamicCast(PdfItem.getCPtr(value));
    PdfFont ret = (cPtr == IntPtr.Zero) ? null : new PdfFont(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FontStatus PdfFontStatus { 
    get {
      // The native value is cast straight to FontStatus, so a value with no matching member still
      // converts without error.
      FontStatus ret = (FontStatus)DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfFont_PdfFontStatus_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public FontType PdfFontType { 
    get{
      FontType ret = (FontType)DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfFont_PdfFontType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}

}
