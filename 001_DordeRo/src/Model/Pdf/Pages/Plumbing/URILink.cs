/*
 * Wraps a native link annotation that carries a URI string, exposing the URI as a read-write
 * property backed by native getter and setter calls. The base Link receives its own owned upcast
 * pointer, this class keeps and deletes the derived pointer, and the memory pressure added at
 * construction is removed again on Dispose. The public constructor creates a fresh native object
 * that this wrapper owns. Each native call is followed by a pending-exception check, so native
 * errors arrive as managed exceptions.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {

using System;
using System.Runtime.InteropServices;

public class URILink : Link {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// Memory pressure is measured only here, because the base is told not to measure; a zero pointer
  /// leaves nativeSize at 0 and nothing is added.
  /// </summary>
  internal URILink(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize=true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_URILink_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if( IntPtr.Zero != cPtr )
    {
        if(calcMemSize)
        {
            if( (nativeSize = GetMemorySize()) > 0 )
            {
                GC.AddMemoryPressure(nativeSize);
            }
        }
    }
  }

  internal static HandleRef getCPtr(URILink obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_URILink(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if(nativeSize > 0)
      {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Calls the native constructor and wraps the result with ownership and size measuring on; a
  /// native failure is rethrown only after that wrapper exists.
  /// </summary>
  public URILink() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_URILink(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Nothing is cached on the managed side: every get and every set crosses to native code.
  /// </summary>
  public string URI {
    set {
      SetURI(value);
    } 
    get {
      return GetURI();
    } 
  }

  private string GetURI() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_URILink_GetURI(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetURI(string value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_URILink_SetURI(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static URILink DynamicCast(Annotation value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_URILink_DynamicCast(Annotation.getCPtr(value));
    // Null when the annotation is not a URI link; otherwise the wrapper owns the returned pointer.
    URILink ret = (cPtr == IntPtr.Zero) ? null : new URILink(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsSafe {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_URILink_IsSafe_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
