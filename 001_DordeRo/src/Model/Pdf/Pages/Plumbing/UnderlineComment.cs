/*
 * Wraps a native underline comment object behind the Comment hierarchy, holding the native pointer
 * for this type alongside the upcast pointer given to the base. Construction can report the native
 * object's size to the garbage collector as memory pressure. Dispose releases the derived native
 * object first, then the base, then withdraws that pressure.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model.Pdf.Pages.Plumbing {

using System;
using System.Runtime.InteropServices;


/// <summary>
/// Represents a UnderlineComment.
/// </summary>
public class UnderlineComment : Comment {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize; 


  /// <summary>
  /// The base gets the pointer converted by the native upcast call, while this class keeps the
  /// original pointer and its own ownership flag in swigCMemOwnDerived.
  /// </summary>
  internal UnderlineComment(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineComment_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
      {
      if (calcMemSize)
        {
        // nativeSize stays 0 when cPtr is zero or calcMemSize is false, so Dispose then has no
        // pressure to remove.
        nativeSize = GetMemorySize();
        if (nativeSize > 0)
          global::System.GC.AddMemoryPressure(nativeSize);
        }
      }
  }


  //<summary>For internal use by the wrapper. 
  //Gets the pointer for the UnderlineComment instance.</summary>
  internal static HandleRef getCPtr(UnderlineComment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object, and clearing the flag first means a
        // repeated Dispose cannot delete it twice.
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_UnderlineComment(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0)
        {
        global::System.GC.RemoveMemoryPressure(nativeSize);
        // Zeroing after removal keeps a repeated Dispose from removing the same pressure again.
        nativeSize = 0;
        }
    }
  }


  //<summary>Creates a new instance of the UnderlineComment class.</summary>
  public UnderlineComment() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_UnderlineComment(), true, true) {
    // A failure raised on the native side is stored as pending and rethrown here as a managed
    // exception.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>Returns a string representation of this UnderlineComment instance.</summary>
  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineComment_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  //<summary>Casts an Annotation to an UnderlineComment, or returns null when it is not one.</summary>
  //<param name="value"></param>
  internal static UnderlineComment DynamicCast(Annotation value) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineComment_DynamicCast(Annotation.getCPtr(value));
    // A zero pointer from the native cast means the annotation is not an underline comment, so
    // null is returned; otherwise the new wrapper owns the result.
    UnderlineComment ret = (cPtr == IntPtr.Zero) ? null : new UnderlineComment(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
