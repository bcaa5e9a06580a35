/*
 * Wraps a native OCR transformer behind a handle and exposes its Recognize step, whose integer
 * result comes back as a NativeError. The constructor registers the native object's reported size
 * as GC memory pressure, and Dispose deletes the owned native object, then calls base.Dispose,
 * then removes that pressure. DynamicCast turns a PdfTransformer into an OcrTransformer when
 * native code returns a non-zero pointer, and into null otherwise.
 */
using System;
using System.Runtime.InteropServices;
using DordeRo;
using DordeRo.Interop;

namespace DordeRo.Pdf.Transformers
{

public class OcrTransformer : IRecognize {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete its native object; cleared before the delete so it runs at
  /// most once.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes passed to GC.AddMemoryPressure, reset to zero on Dispose so the same amount is removed
  /// exactly once.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// With calcMemSize false, or a zero cPtr, GetMemorySize is not called and no pressure is added.
  /// </summary>
  internal OcrTransformer(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OcrTransformer_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
}

  internal static HandleRef getCPtr(OcrTransformer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Transformers_OcrTransformer(swigCPtr);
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

  public OcrTransformer() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_OcrTransformer(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override NativeError Recognize() {
    // The native int is cast to NativeError as it stands, with no range check.
    int nativeResult = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OcrTransformer_Recognize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (NativeError) nativeResult;
  }


  internal static OcrTransformer DynamicCast(PdfTransformer value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_OcrTransformer_DynamicCast(PdfTransformer.getCPtr(value));
    // The cast result is owned by the new wrapper, and its memory size is measured because
    // calcMemSize defaults to true.
    OcrTransformer ret = (cPtr == IntPtr.Zero) ? null : new OcrTransformer(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
