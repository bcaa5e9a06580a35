/*
 * Wraps a native PDF string object and exposes its content two ways: as a BytesArray through
 * RawValue and as a .NET string through Value. Each property accessor forwards to a private native
 * getter or setter, then rethrows any exception the native side left pending. Construction,
 * disposal and DynamicCast follow the same handle-and-ownership pattern as the other PdfItem
 * wrappers.
 */
namespace DordeRo.Pdf.Plumbing {
using System;
using System.Runtime.InteropServices;

public class PdfString : PdfItem {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base is handed the upcast pointer as owned with calcMemSize false, so memory pressure for
  /// this object is added only once, by this constructor.
  /// </summary>
  internal PdfString(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfString_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  internal static HandleRef getCPtr(PdfString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfString(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base cleanup runs after this class's handle is cleared and before the pressure recorded
      // here is withdrawn.
      base.Dispose(disposing);
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }

    }
  }

  public PdfString(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfString(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The text comes straight from a native entry point rather than from the Value getter.
  /// </summary>
  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfString_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each get returns a fresh BytesArray, and each set forwards the given array's handle to the
  /// native setter.
  /// </summary>
  public BytesArray RawValue { 
    get {
      return GetRawValue();
    } 
    set {
      SetRawValue(value);
    } 

   }

  private BytesArray GetRawValue() {
    // The returned pointer is wrapped as owned, so disposing the BytesArray releases the native
    // array behind it.
    BytesArray ret = new BytesArray(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfString_GetRawValue(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetRawValue(BytesArray value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfString_SetRawValue(swigCPtr, BytesArray.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string Value { 
    get {
      return GetValue();
    } 
    set {
      SetValue(value);
    } 

   }

  private string GetValue() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfString_GetValue(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetValue(string value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfString_SetValue(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static new PdfString DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfString_DynamicCast(PdfItem.getCPtr(value));
    // Null when the native cast returns zero; otherwise an owned wrapper.
    PdfString ret = (cPtr == IntPtr.Zero) ? null : new PdfString(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
