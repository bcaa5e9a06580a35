/*
 * Wraps a native external hyperlink as a subclass of Hyperlink and reads its URL, destination
 * string and annotation id through native calls. It keeps its own handle and ownership flag apart
 * from the base class's handle. Dispose frees the derived native object first, then calls the base
 * Dispose, then withdraws any memory pressure added at construction.
 */
using System;
using System.Runtime.InteropServices;
using DordeRo.Interop;
using DordeRo.Model.Plumbing;


namespace DordeRo.Model.Plumbing {
using System;
using System.Runtime.InteropServices;

public class ExternalHyperlink : Hyperlink {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize = 0;

  /// <summary>
  /// The base receives the pointer after a native upcast, with true and false as its other
  /// arguments; this constructor adds GC memory pressure for a nonzero pointer only when
  /// calcMemSize is set and GetMemorySize reports more than zero.
  /// </summary>
  internal ExternalHyperlink(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ExternalHyperlink_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
    {
      if (calcMemSize)
      {
        if ((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// Hides the base getCPtr, so calls typed as ExternalHyperlink pass the derived handle.
  /// </summary>
  internal static new HandleRef getCPtr(ExternalHyperlink obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Disposes in order: the owned derived object first, then the base, then the pressure.
  /// nativeSize is reset to zero, so the pressure is removed only once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_ExternalHyperlink(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if(nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public System.Uri Url { get { return GetUrl(); } }
  private System.Uri GetUrl() {
    // The native Uri wrapper owns its object; its text is read with getUri and parsed by
    // System.Uri, which throws UriFormatException for text it cannot parse.
    DordeRo.Interop.Uri ret = new DordeRo.Interop.Uri(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ExternalHyperlink_GetUrl(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Uri uri = new System.Uri(ret.getUri());
    // The interop Uri is disposed as soon as the System.Uri has been built, because only the
    // managed copy is returned.
    ret.Dispose();
    return uri;
  }

  public string Destination { get { return GetDestination(); } }
  private string GetDestination() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ExternalHyperlink_GetDestination(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAnnotID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ExternalHyperlink_GetAnnotID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native cast yields a zero pointer; otherwise the new wrapper owns the
  /// pointer it receives and reports its memory size.
  /// </summary>
  internal static new ExternalHyperlink DynamicCast(SolidObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ExternalHyperlink_DynamicCast(SolidObject.getCPtr(value));
    ExternalHyperlink ret = (cPtr == IntPtr.Zero) ? null : new ExternalHyperlink(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
