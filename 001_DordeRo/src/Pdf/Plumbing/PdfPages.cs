/*
 * Wraps a native page-tree node as a dictionary object and gives managed access to its parent,
 * kids, page count, rotation, resources and the five page boxes. Each member passes the node's
 * handle to a native entry point. After the call it rethrows any exception the native side left
 * pending, so an error surfaces at the call that caused it. Most getters build a new owning
 * wrapper on each call and turn a zero pointer into null. The native object's reported size is
 * registered as GC memory pressure and removed again on disposal.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;

public class PdfPages : PdfDictionary {
  /// <summary>
  /// Handle to this derived view of the native object, kept apart from the upcast pointer handed to
  /// the base.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether disposing this wrapper deletes the native object; it is cleared before the delete so a
  /// second Dispose cannot delete again.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes currently registered with GC.AddMemoryPressure; Dispose and GetKids remove exactly this
  /// amount before changing it.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base gets the upcast pointer and false in the place calcMemSize takes here. This class
  /// measures the size itself, only for a non-zero pointer with calcMemSize true; otherwise
  /// nativeSize stays 0.
  /// </summary>
  internal PdfPages(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPages_SWIGSmartPtrUpcast(cPtr), true, false) {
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

  internal new static HandleRef getCPtr(PdfPages obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the wrapper. The native delete happens only when owned, and the handle is
  /// zeroed either way. The base disposes its part next, and the pressure is removed last with
  /// nativeSize reset, so repeated calls remove nothing more.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfPages(swigCPtr);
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

  /// <summary>
  /// Goes through DynamicCast, so a collection whose native cast gives a zero pointer converts to
  /// null instead of throwing.
  /// </summary>
  public static implicit operator PdfPages(DordeRo.Plumbing.IPagesCollection inVal) {
    return DynamicCast(inVal);
  }

  /// <summary>
  /// Creates a native node tied to pdfDocument that this wrapper owns and measures.
  /// </summary>
  public PdfPages(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfPages(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfPages Parent {
    get {
      return GetParent();
    } 
  }

  private PdfPages GetParent() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPages_GetParent(swigCPtr);
    // Each call builds a new owning wrapper; a zero pointer from native gives null.
    PdfPages ret = (cPtr == IntPtr.Zero) ? null : new PdfPages(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfDictionary GetResources() {
    // Unlike the other getters, this one builds its wrapper through makePdfDictionary with false
    // as the second argument.
    PdfDictionary ret = DordeRoNativePINVOKE.makePdfDictionary(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPages_GetResources(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfRectangle GetMediaBox() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPages_GetMediaBox(swigCPtr);
    // Each box getter returns null when native gives no rectangle, and otherwise a new wrapper
    // that owns the pointer.
    PdfRectangle ret = (cPtr == IntPtr.Zero) ? null : new PdfRectangle(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfRectangle GetCropBox() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPages_GetCropBox(swigCPtr);
    PdfRectangle ret = (cPtr == IntPtr.Zero) ? null : new PdfRectangle(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfRectangle GetBleedBox() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPages_GetBleedBox(swigCPtr);
    PdfRectangle ret = (cPtr == IntPtr.Zero) ? null : new PdfRectangle(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfRectangle GetTrimBox() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPages_GetTrimBox(swigCPtr);
    PdfRectangle ret = (cPtr == IntPtr.Zero) ? null : new PdfRectangle(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfRectangle GetArtBox() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPages_GetArtBox(swigCPtr);
    PdfRectangle ret = (cPtr == IntPtr.Zero) ? null : new PdfRectangle(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfKids Kids {
    get {
      return GetKids();
    } 
  }

  private PdfKids GetKids() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPages_GetKids(swigCPtr);
    // Re-measures after fetching the kids, removing the old amount first so it is not counted
    // twice. For example, with 400 registered and 1000 reported now, it removes 400, adds 1000 and
    // leaves nativeSize at 1000. This runs even when the kids pointer is zero.
    if (nativeSize > 0) {
      GC.RemoveMemoryPressure(nativeSize);
    }
    if ((nativeSize = GetMemorySize()) > 0) {
      GC.AddMemoryPressure(nativeSize);
    }
    PdfKids ret = (cPtr == IntPtr.Zero) ? null : new PdfKids(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetRotation() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPages_GetRotation(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both overloads ask native code to cast the item and turn a zero result into null; a non-zero
  /// result becomes a new owning wrapper.
  /// </summary>
  internal static PdfPages DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPages_DynamicCast__SWIG_0(PdfItem.getCPtr(value));
    PdfPages ret = (cPtr == IntPtr.Zero) ? null : new PdfPages(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static PdfPages DynamicCast(DordeRo.Plumbing.IPagesCollection value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPages_DynamicCast__SWIG_1(DordeRo.Plumbing.IPagesCollection.getCPtr(value));
    PdfPages ret = (cPtr == IntPtr.Zero) ? null : new PdfPages(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code on every access and not cached.
  /// </summary>
  public int PageCount {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPages_PageCount_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
