/*
 * Wraps a native link annotation as a managed Link and exposes its read-only Index. The
 * constructor gives the base class an upcast pointer and passes false as the base's third
 * argument, while this class keeps its own handle and ownership flag. Dispose releases this
 * class's handle before calling the base's Dispose. After each native call, an exception left
 * pending by DordeRoNativePINVOKE is rethrown as a managed one.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {

public class GoToLink : Link
{
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// Memory pressure is added only for a non-zero cPtr when calcMemSize is true, and only if
  /// GetMemorySize reports more than zero; Dispose removes the same nativeSize.
  /// </summary>
  internal GoToLink(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_GoToLink_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    if (global::System.IntPtr.Zero != cPtr && calcMemSize)
      if((nativeSize = GetMemorySize()) > 0) {
        global::System.GC.AddMemoryPressure(nativeSize);
      }

  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(GoToLink obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the native delete and the handle is zeroed afterwards, so
  /// a repeated call skips both; resetting nativeSize means the pressure is removed only once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_GoToLink(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
      if(nativeSize > 0) {
        global::System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public GoToLink() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_GoToLink(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static GoToLink DynamicCast(Annotation value) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_GoToLink_DynamicCast(Annotation.getCPtr(value));
    // A zero pointer from the native cast yields null instead of a wrapper, so callers can test
    // the result the way they would test the as operator.
    GoToLink ret = (cPtr == global::System.IntPtr.Zero) ? null : new GoToLink(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Index {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_GoToLink_Index_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
