/*
 * Wraps a native indirect-reference item: it can be created for a document, printed, resolved to
 * the object it points at, and its object and generation numbers can be read or written. The
 * instance keeps its own native pointer and ownership flag next to the upcast pointer owned by
 * PdfItem. Native memory size is reported to the GC once on construction and withdrawn on Dispose.
 * Each native call is followed by a check that rethrows any exception the native side left
 * pending.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;

public class PdfReference : PdfItem {
  /// <summary>
  /// PdfItem is given its own owning upcast pointer with calcMemSize false, so only this
  /// constructor adds memory pressure.
  /// </summary>
  internal PdfReference(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfReference_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
        if (IntPtr.Zero != cPtr)
            if (calcMemSize)
                if ((nativeSize = GetMemorySize()) > 0)
                    GC.AddMemoryPressure(nativeSize);
  }

  /// <summary>
  /// Null becomes a zero handle, which the native side sees as a null reference.
  /// </summary>
  internal static HandleRef getCPtr(PdfReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
    private HandleRef swigCPtr;
    private bool swigCMemOwnDerived;
    private int nativeSize;


  protected override void Dispose(bool disposing) {
        // Under the lock, the ownership flag is cleared before the delete and the handle is
        // zeroed, so a second Dispose neither deletes again nor reuses the stale pointer.
        lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwnDerived) {
                    swigCMemOwnDerived = false;
                    DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfReference(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            // The base is disposed after the derived pointer, and nativeSize is reset after its
            // pressure is removed, so the removal happens at most once.
            base.Dispose(disposing);
                if (nativeSize > 0) {
                    GC.RemoveMemoryPressure(nativeSize);
                    nativeSize = 0;
                }
        }
  }

  public PdfReference(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfReference(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The text comes entirely from the native object; the managed side adds no formatting.
  /// </summary>
  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfReference_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each read resolves again through GetObject and returns a new wrapper, so two reads give two
  /// distinct PdfObject instances.
  /// </summary>
  public PdfObject Object {
    get {
      return GetObject();
    } 
  }

  private PdfObject GetObject() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfReference_GetObject(swigCPtr);
    // A zero pointer, when the reference resolves to nothing, yields null; otherwise the new
    // PdfObject owns its pointer.
    PdfObject ret = (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static PdfReference DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfReference_DynamicCast(PdfItem.getCPtr(value));
    // A zero result from the native cast means the item is not a reference, so null is returned.
    PdfReference ret = (cPtr == IntPtr.Zero) ? null : new PdfReference(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setter writes straight into the native reference, and the getter reads it back each time
  /// without caching.
  /// </summary>
  public int GenerationId {
    set {
      DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfReference_GenerationId_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfReference_GenerationId_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The value is stored in the native object; the wrapper performs no range check on it.
  /// </summary>
  public int ObjectId {
    set {
      DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfReference_ObjectId_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfReference_ObjectId_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
