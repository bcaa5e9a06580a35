/*
 * Wraps a native certificate security handler that derives from PdfSecurityHandler and keeps its
 * own native pointer alongside the upcast one held by the base class. Disposal deletes the derived
 * native object when it is owned, then runs the base cleanup, then withdraws this class's memory
 * pressure.
 */
namespace DordeRo.Pdf {

using System;
using System.Runtime.InteropServices;

public class PdfCertificateSecurityHandler : PdfSecurityHandler {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base receives the upcast pointer with true and false as its extra arguments, while the
  /// derived pointer and its ownership flag are kept here.
  /// </summary>
  internal PdfCertificateSecurityHandler(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_PdfCertificateSecurityHandler_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) { 
      if (calcMemSize)
        if ((nativeSize = GetMemorySize()) > 0)
          System.GC.AddMemoryPressure(nativeSize);
    }
  }

  internal static HandleRef getCPtr(PdfCertificateSecurityHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  protected override void Dispose(bool disposing) {
    lock(this) {
    
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwnDerived) {
        swigCMemOwnDerived = false;
        DordeRoNativePINVOKE.delete_DordeRo_Pdf_PdfCertificateSecurityHandler(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Base cleanup runs after the derived pointer is released, inside the same lock.
    base.Dispose(disposing);
    if (nativeSize > 0) {
      System.GC.RemoveMemoryPressure(nativeSize);
      nativeSize = 0;
    }
    }
  }
  
  /// <summary>
  /// Creates a new native handler that this wrapper owns.
  /// </summary>
  public PdfCertificateSecurityHandler() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_PdfCertificateSecurityHandler(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
  
  internal static PdfCertificateSecurityHandler DynamicCast(PdfSecurityHandler value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_PdfCertificateSecurityHandler_DynamicCast(PdfSecurityHandler.getCPtr(value));
    // A zero result from the native cast yields null; otherwise the returned wrapper owns its
    // pointer.
    PdfCertificateSecurityHandler ret = (cPtr == IntPtr.Zero) ? null : new PdfCertificateSecurityHandler(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
