/*
 * Wraps a native PDF number item as a PdfItem, with a Value property that reads and writes a
 * double through native calls. Construction and disposal follow the same pattern as the other item
 * wrappers. The base holds an upcast handle, this class holds the derived handle, and the native
 * size is added to garbage collector memory pressure only when positive, then removed on Dispose.
 * DynamicCast returns null when the given item is not a native number.
 */
namespace DordeRo.Pdf.Plumbing
{

using System;
using System.Runtime.InteropServices;

public class PdfNumber : PdfItem {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize = 0;
  /// <summary>
  /// Pressure is added only for a non-zero pointer when calcMemSize is true and GetMemorySize
  /// returns more than 0. The value is kept in nativeSize so Dispose can remove the same amount.
  /// </summary>
  internal PdfNumber(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNumber_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    if(global::System.IntPtr.Zero != cPtr)
      if(calcMemSize)
        if(0 < (nativeSize = GetMemorySize()))
          global::System.GC.AddMemoryPressure(nativeSize);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(PdfNumber obj) {
    return (obj == null)?new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero):obj.swigCPtr;
  }

  /// <summary>
  /// The derived native object is released before base.Dispose. Zeroing nativeSize stops a second
  /// Dispose from removing the pressure twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwnDerived) {
        swigCMemOwnDerived = false;
        DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfNumber(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      base.Dispose(disposing);
      if(0 < nativeSize) {
        global::System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public PdfNumber(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfNumber(PdfDocument.getCPtr(pdfDocument)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNumber_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native cast yields null. Otherwise the new wrapper owns the returned
  /// pointer.
  /// </summary>
  internal static PdfNumber DynamicCast(PdfItem value) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNumber_DynamicCast(PdfItem.getCPtr(value));
    PdfNumber ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfNumber(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every get and set is a native call, followed by a check for a pending native exception.
  /// </summary>
  public double Value {
    set {
      DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNumber_Value_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfNumber_Value_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
