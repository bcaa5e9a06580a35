using System;
using System.Runtime.InteropServices;
using DordeRo;
using DordeRo.Interop;

namespace DordeRo.Pdf.Transformers
{

/// <summary>
/// A Class to return Transformation Result (with PdfToOCR transformer)
/// This object contains a map of OCRPageDetails (each object contains informations about recognized text on one page).
/// </summary>
public class OCRTransformationResult : TransformationResult {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base wrapper gets the upcast pointer. This class keeps the derived pointer and its own
  /// ownership flag, so the two native handles are released separately.
  /// </summary>
  internal OCRTransformationResult(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OCRTransformationResult_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // Memory pressure is added only for a non-zero pointer with calcMemSize set, and only when
    // GetMemorySize reports a positive size. nativeSize keeps that exact amount for Dispose.
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
}

  /// <summary>
  /// A null result maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(OCRTransformationResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock keeps concurrent Dispose calls from deleting the derived native object twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // Ownership is cleared before the delete call, so the derived object is deleted at most
          // once.
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Transformers_OCRTransformationResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The derived native object is released before base.Dispose runs, and the memory pressure is
      // removed last.
      base.Dispose(disposing);
      if (nativeSize > 0) {
        // The amount added in the constructor is removed here. Zeroing nativeSize keeps repeated
        // Dispose calls from removing it twice.
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

/// <summary>
/// Native count of pages held in this result's OCR page details.
/// </summary>
public int GetOCRPageDetailsPageCount() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OCRTransformationResult_GetOCRPageDetailsPageCount(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  //
  // Summary:
  //     Retrieves the number of recognized images on specified page of the pdf document.
  //
  // Parameters:
  //   nPageIndex:
  //     Zero-based index of specified page in the pdf document.
  //
  // Returns:
  //     Number of recognized images on specified page of the pdf document.
  //
  // Exceptions:
  //   DordeRo.DordeRoException:
  //     if some error occurs during the operation
  public int GetPageImageCount(int nPageIndex) {
    // The page index is passed to native code without a managed range check. Native failures
    // surface through the pending exception check.
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OCRTransformationResult_GetPageImageCount(swigCPtr, nPageIndex);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  //
  // Summary:
  //     Retrieves the number of recognized graphics on specified page of the pdf document.
  //
  // Parameters:
  //   nPageIndex:
  //     Zero-based index of specified page in the pdf document.
  //
  // Returns:
  //     Number of recognized graphics on specified page of the pdf document.
  //
  // Exceptions:
  //   DordeRo.DordeRoException:
  //     if some error occurs during the operation
  public int GetPageGraphicCount(int nPageIndex) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OCRTransformationResult_GetPageGraphicCount(swigCPtr, nPageIndex);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  //
  // Summary:
  //     Retrieves the number of recognized words on specified page of the pdf document.
  //
  // Parameters:
  //   nPageIndex:
  //     Zero-based index of specified page in the pdf document.
  //
  // Returns:
  //     Number of recognized words on specified page of the pdf document.
  //
  // Exceptions:
  //   DordeRo.DordeRoException:
  //     if some error occurs during the operation
  public int GetPageWordCount(int nPageIndex) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OCRTransformationResult_GetPageWordCount(swigCPtr, nPageIndex);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  //
  // Summary:
  //     Retrieves the number of recognized confident words on specified page of the pdf document.
  //
  // Parameters:
  //   nPageIndex:
  //     Zero-based index of specified page in the pdf document.
  //
  // Returns:
  //     Number of recognized confident words on specified page of the pdf document.
  //
  // Exceptions:
  //   DordeRo.DordeRoException:
  //     if some error occurs during the operation
  public int GetPageConfidentWordCount(int nPageIndex) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OCRTransformationResult_GetPageConfidentWordCount(swigCPtr, nPageIndex);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  //
  // Summary:
  //     Retrieves total number of recognized images (on one or more pages) in the document.
  //
  // Returns:
  //     Total number of recognized images in the document
  //
  // Exceptions:
  //   DordeRo.DordeRoException:
  //     if some error occurs during the operation
  public int GetDocumentImageCount() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OCRTransformationResult_GetDocumentImageCount(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  //
  // Summary:
  //     Retrieves total number of recognized graphics (on one or more pages) in the document.
  //
  // Returns:
  //     Total number of recognized graphics in the document
  //
  // Exceptions:
  //   DordeRo.DordeRoException:
  //     if some error occurs during the operation
  public int GetDocumentGraphicCount() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OCRTransformationResult_GetDocumentGraphicCount(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  //
  // Summary:
  //     Retrieves total number of recognized words (on one or more pages) in the document.
  //
  // Returns:
  //     Total number of recognized words in the document
  //
  // Exceptions:
  //   DordeRo.DordeRoException:
  //     if some error occurs during the operation
  public int GetDocumentWordCount() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OCRTransformationResult_GetDocumentWordCount(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  //
  // Summary:
  //     Retrieves total number of recognized confident words (on one or more pages) in the document.
  //
  // Returns:
  //     Total number of recognized confident words in the document
  //
  // Exceptions:
  //   DordeRo.DordeRoException:
  //     if some error occurs during the operation
  public int GetDocumentConfidentWordCount() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OCRTransformationResult_GetDocumentConfidentWordCount(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static TransformationResult DynamicCast(ITransformationResult value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OCRTransformationResult_DynamicCast(ITransformationResult.getCPtr(value));
    // A zero pointer means the native cast did not match, and null is returned.
    TransformationResult ret = (cPtr == IntPtr.Zero) ? null : new OCRTransformationResult(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
