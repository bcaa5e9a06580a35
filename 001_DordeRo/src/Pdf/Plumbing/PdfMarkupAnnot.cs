/*
 * Wraps a native markup annotation as a PdfAnnot subclass and exposes its text fields by reading
 * them from native code on each access. It also overrides the lookup of the parent annotation
 * object and provides a cast from any PdfItem. As in the sibling wrappers, the derived pointer and
 * its ownership flag live here, while the base holds an owned upcast pointer without measuring
 * size. Dispose frees the derived object, then the base chain, then this class's memory pressure.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;

public class PdfMarkupAnnot : PdfAnnot {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// With calcMemSize false, the base chain's nativeSize stays 0, and only this constructor adds GC
  /// pressure.
  /// </summary>
  internal PdfMarkupAnnot(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfMarkupAnnot_SWIGSmartPtrUpcast(cPtr), true, false) {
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

  internal static HandleRef getCPtr(PdfMarkupAnnot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfMarkupAnnot(swigCPtr);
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

  public PdfMarkupAnnot(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfMarkupAnnot(PdfDocument.getCPtr(pdfDocument)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string T { get {
    // T, CreationDate and Subj each return whatever string the native call yields at that moment,
    // with no caching on the managed side.
    return GetT();
  } }

  private string GetT() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfMarkupAnnot_GetT(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the properties around it, RC is exposed as a public method rather than through a
  /// property with a private getter.
  /// </summary>
  public string GetRC() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfMarkupAnnot_GetRC(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string CreationDate { get {
    return GetCreationDate();
  } }

  private string GetCreationDate() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfMarkupAnnot_GetCreationDate(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Subj { get {
    return GetSubj();
  } }

  private string GetSubj() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfMarkupAnnot_GetSubj(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override PdfObject GetParentAnnotationObj() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfMarkupAnnot_GetParentAnnotationObj(swigCPtr);
    // A zero pointer means there is no parent object and gives null; otherwise the returned
    // PdfObject owns its native object.
    PdfObject ret = (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static PdfMarkupAnnot DynamicCast(PdfItem value) {
    // Unlike the other casts in these wrappers, the raw pointer is not checked for zero here; it
    // goes straight to makePdfMarkupAnnot with false as its ownership argument.
    PdfMarkupAnnot ret = DordeRoNativePINVOKE.makePdfMarkupAnnot(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfMarkupAnnot_DynamicCast(PdfItem.getCPtr(value)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
