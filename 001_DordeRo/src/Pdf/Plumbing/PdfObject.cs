/*
 * Wraps a native PDF object as a PdfItem and exposes its ObjectId and GenerationId together with
 * the item it contains. The base holds an upcast handle, and this class holds the derived handle
 * and its ownership flag. The native size is reported as garbage collector memory pressure and
 * removed on Dispose. Item creates a new wrapper through makePdfItem on every read, and
 * DynamicCast returns null when the given item is not a native object.
 */
namespace DordeRo.Pdf.Plumbing
{

using System;
using System.Runtime.InteropServices;

public class PdfObject : PdfItem {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize = 0;
  /// <summary>
  /// Memory pressure is added only when the pointer is non-zero, calcMemSize is true and
  /// GetMemorySize is positive. nativeSize records the amount that Dispose must remove.
  /// </summary>
  internal PdfObject(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfObject_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    if(global::System.IntPtr.Zero != cPtr)
      if(calcMemSize)
        if(0 < (nativeSize = GetMemorySize()))
          global::System.GC.AddMemoryPressure(nativeSize);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(PdfObject obj) {
    return (obj == null)?new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero):obj.swigCPtr;
  }

  /// <summary>
  /// The derived native object is deleted first, then the base is disposed, then the pressure is
  /// released. Setting nativeSize back to 0 makes a repeated call harmless.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwnDerived) {
        swigCMemOwnDerived = false;
        DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfObject(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      base.Dispose(disposing);
      if(0 < nativeSize) {
        global::System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public PdfObject(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfObject(PdfDocument.getCPtr(pdfDocument)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfObject_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private PdfItem GetItem() {
    // The native item pointer goes through makePdfItem with false as its second argument, and the
    // result is a PdfItem rather than a specific subclass.
    PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfObject_GetItem(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native cast means value is not this type, and the result is null.
  /// Otherwise a new owning wrapper is returned.
  /// </summary>
  internal static PdfObject DynamicCast(PdfItem value) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfObject_DynamicCast(PdfItem.getCPtr(value));
    PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfObject(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GenerationId {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfObject_GenerationId_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int ObjectId {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfObject_ObjectId_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Each read calls GetItem, which makes a native call and builds a new wrapper, so two reads
  /// return two distinct wrapper objects.
  /// </summary>
  public PdfItem Item {
    get {
      return GetItem();
    }
  }

}

}
