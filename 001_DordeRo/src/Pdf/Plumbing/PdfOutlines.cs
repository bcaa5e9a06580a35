/*
 * Wraps the native outline root, which points to the first and last top-level outline items. It
 * shares the lifetime pattern of PdfOutlineItem: the constructor records ownership and GC memory
 * pressure, and Dispose deletes the native object once and removes the pressure. Getters call
 * native code, rethrow pending native exceptions and turn zero pointers into null.
 */
namespace DordeRo.Pdf.Plumbing {
using System;
using System.Runtime.InteropServices;
using System.Xml;
using System.Security;

public class PdfOutlines : PdfDictionary {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base receives the upcast pointer. Derived ownership and memory size are tracked in this
  /// class's own fields.
  /// </summary>
  internal PdfOutlines(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlines_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
      if (IntPtr.Zero != cPtr) if (calcMemSize) if ((nativeSize = GetMemorySize()) > 0) GC.AddMemoryPressure(nativeSize);
  }

  internal static HandleRef getCPtr(PdfOutlines obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Owned native memory is deleted once, because the flag is cleared first. The handle is then
  /// zeroed, the base disposed and the reported memory pressure removed.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfOutlines(swigCPtr);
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

  public PdfOutlines(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfOutlines(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfOutlineItem First {
    get {
      return getFirst();
    }
  }

  private PdfOutlineItem getFirst() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlines_GetFirst(swigCPtr);
    // An empty outline gives null. Otherwise each read allocates a new owning PdfOutlineItem
    // wrapper.
    PdfOutlineItem ret = (cPtr == IntPtr.Zero) ? null : new PdfOutlineItem(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfOutlineItem Last {
    get {
      return getLast();
    }
  }

  private PdfOutlineItem getLast() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlines_GetLast(swigCPtr);
    PdfOutlineItem ret = (cPtr == IntPtr.Zero) ? null : new PdfOutlineItem(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal override void Emit(XmlWriter xmlWriter) {
    // The writer travels to native code as a GCHandle pointer and is freed in finally even when an
    // exception is rethrown.
    GCHandle handle_xmlWriter = GCHandle.Alloc(xmlWriter);
    try {
      DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlines_Emit(swigCPtr, GCHandle.ToIntPtr(handle_xmlWriter));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      handle_xmlWriter.Free();
    }
  }

  internal static PdfOutlines DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlines_DynamicCast(PdfItem.getCPtr(value));
    // A zero result, from a value that is not an outlines dictionary or from a null value, becomes
    // null.
    PdfOutlines ret = (cPtr == IntPtr.Zero) ? null : new PdfOutlines(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int OpenItems {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlines_OpenItems_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}

}
