/*
 * Wraps a native object that builds PDF output from a StringsArray of paths, either as an
 * in-memory PdfDocument or as a file. Each instance holds three things: a HandleRef to the native
 * object, a flag saying whether it must delete that object, and the byte count it reported to the
 * garbage collector. Every call passes the handle to a native entry point, then checks the pending
 * exception slot and rethrows anything the native side recorded. Dispose, or the finalizer if
 * Dispose is never called, deletes an owned native object once and withdraws the memory pressure.
 */
namespace DordeRo.Pdf.Creators {
using System;
using System.Runtime.InteropServices;
using DordeRo.Pdf.Plumbing;

public class PdfCreatorFromImages : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  private int nativeSize;

  /// <summary>
  /// Memory pressure is registered only for a non-null pointer and only when calcMemSize is true.
  /// If the native size is zero or negative, nothing is added, and Dispose later removes nothing
  /// because it checks nativeSize &gt; 0.
  /// </summary>
  internal PdfCreatorFromImages(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  internal static HandleRef getCPtr(PdfCreatorFromImages obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // wrapper throwing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PdfCreatorFromImages() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // The flag is cleared before the delete, so a repeated Dispose cannot delete the native
          // object a second time.
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Creators_PdfCreatorFromImages(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Removes exactly the amount added in the constructor, then zeroes it so that later calls
      // leave the collector's count balanced.
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }

    }
  }

  public PdfCreatorFromImages() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Creators_PdfCreatorFromImages(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfDocument CreatePdfDocument(StringsArray paths) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Creators_PdfCreatorFromImages_CreatePdfDocument(swigCPtr, StringsArray.getCPtr(paths));
    // A zero pointer yields null. Otherwise the result is wrapped as owned, so disposing the
    // PdfDocument deletes the native document.
    PdfDocument ret = (cPtr == IntPtr.Zero) ? null : new PdfDocument(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string CreatePdfFile(StringsArray paths) {
    // This overload returns a string from the native call; the other overload takes a target
    // pdfFile and reports the outcome as a bool.
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Creators_PdfCreatorFromImages_CreatePdfFile__SWIG_0(swigCPtr, StringsArray.getCPtr(paths));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CreatePdfFile(StringsArray paths, string pdfFile) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Creators_PdfCreatorFromImages_CreatePdfFile__SWIG_1(swigCPtr, StringsArray.getCPtr(paths), pdfFile);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(PdfCreatorFromImages value) {
    // A null value is passed to the native comparison as a zero handle through getCPtr.
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Creators_PdfCreatorFromImages_IsEqual(swigCPtr, PdfCreatorFromImages.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Creators_PdfCreatorFromImages_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Creators_PdfCreatorFromImages_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Creators_PdfCreatorFromImages_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
