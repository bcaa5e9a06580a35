/*
 * Wraps a native highlight comment as a managed Comment and takes its string form from the native
 * side. The constructor passes an upcast pointer to the base class and keeps this class's own
 * handle and ownership flag alongside it. Dispose releases this level's handle and then the
 * base's. DynamicCast turns an Annotation into this type when the native cast succeeds. Every
 * native call is followed by a check that rethrows any exception it left pending.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {

public class HighlightComment : Comment
{
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base receives the upcast pointer and false as its third argument; pressure is added here
  /// only for a non-zero cPtr with calcMemSize true and a positive GetMemorySize result.
  /// </summary>
  internal HighlightComment(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightComment_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    if (global::System.IntPtr.Zero != cPtr && calcMemSize)
      if((nativeSize = GetMemorySize()) > 0) {
        global::System.GC.AddMemoryPressure(nativeSize);
      }

  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(HighlightComment obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwnDerived before the native delete and zeroing the handle after it make a
  /// second call a no-op, and nativeSize is reset so the pressure is removed once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_HighlightComment(swigCPtr);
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

  public HighlightComment() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_HighlightComment(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The text comes from the native object through the handle; a pending native exception is thrown
  /// instead of returning it.
  /// </summary>
  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightComment_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static HighlightComment DynamicCast(Annotation value) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightComment_DynamicCast(Annotation.getCPtr(value));
    // A zero pointer gives null. Otherwise the new wrapper owns the pointer the cast returned.
    HighlightComment ret = (cPtr == global::System.IntPtr.Zero) ? null : new HighlightComment(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
