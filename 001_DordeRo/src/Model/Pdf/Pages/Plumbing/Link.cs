namespace DordeRo.Model.Pdf.Pages.Plumbing {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// This abstract class derived from Annotation handles rollover and hit testing.
/// All rolloverable or hit-testable items must be derived from Link. Within the
/// rollover and testing regions are StateList/State items
/// that are associated with the Link. They are shared resource Dictionaries meant
/// to be referenced from any item on any page in the Document. Within the document tree,
/// like all resource dictionaries, these must be referenced from a DocumentInfo object
/// and stored within the Catalog.
/// </summary>
public class Link : Annotation {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base is constructed from an upcast of cPtr, not from cPtr itself. This class keeps cPtr
  /// with its own ownership flag and memory size.
  /// </summary>
  internal Link(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Link_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (IntPtr.Zero != cPtr && calcMemSize == true &&
      (nativeSize = GetMemorySize()) > 0) {
      GC.AddMemoryPressure(nativeSize);
    }
  }

  internal static HandleRef getCPtr(Link obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The derived native pointer is released before base.Dispose runs, and this class's memory
  /// pressure is removed last. The zeroed fields make repeat calls do nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_Link(swigCPtr);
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

  internal static Link DynamicCast(Annotation value) {
    // The type test runs in native code on the Annotation's pointer. A native error is rethrown
    // before the result is returned.
    Link ret = DordeRoNativePINVOKE.makeLink(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Link_DynamicCast(Annotation.getCPtr(value)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
