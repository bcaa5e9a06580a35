/*
 * Wraps a native parameter built from one Comment, which DeletedComment reads back from native
 * code on each access. The wrapper keeps its own native handle, ownership flag and reported memory
 * size next to Parameter's. Dispose deletes the owned native object, zeroes the handle, calls the
 * base and then removes the memory pressure, all under one lock.
 */
namespace DordeRo.Model.Pdf.Pages.Operations {

using System;
using System.Runtime.InteropServices;

public class DeleteCommentParameter : Parameter {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// Only this constructor adds memory pressure; nativeSize stays 0 for a zero pointer or when
  /// calcMemSize is false, and Dispose then removes none.
  /// </summary>
  internal DeleteCommentParameter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_DeleteCommentParameter_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
    {
        if (calcMemSize)
        {
            nativeSize = GetMemorySize();
			
            if (nativeSize > 0)
            {
                GC.AddMemoryPressure(nativeSize);
            }
        }
    }
  }

  internal static HandleRef getCPtr(DeleteCommentParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   protected override void Dispose(bool disposing) {
    lock(this) {
      // The delete runs only for an owned, non-zero handle; the handle is then zeroed so a second
      // Dispose skips it.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Operations_DeleteCommentParameter(swigCPtr);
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
  /// A null comment reaches native code as a zero pointer; any error the native constructor leaves
  /// pending is rethrown after wrapping.
  /// </summary>
  public DeleteCommentParameter(DordeRo.Model.Pdf.Pages.Plumbing.Comment comment) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Operations_DeleteCommentParameter(DordeRo.Model.Pdf.Pages.Plumbing.Comment.getCPtr(comment)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DordeRo.Model.Pdf.Pages.Plumbing.Comment DeletedComment {
    get {
      return GetDeletedComment();
    } 
  }

  private DordeRo.Model.Pdf.Pages.Plumbing.Comment GetDeletedComment() {
    // The result is obtained through makeComment with false as the second argument.
    DordeRo.Model.Pdf.Pages.Plumbing.Comment ret = DordeRoNativePINVOKE.makeComment(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_DeleteCommentParameter_GetDeletedComment(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static DeleteCommentParameter DynamicCast(Parameter value) {
    IntPtr tmp = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_DeleteCommentParameter_DynamicCast(Parameter.getCPtr(value));
    // A zero pointer from the native cast yields null rather than a wrapper around nothing.
    DeleteCommentParameter ret = (tmp == IntPtr.Zero ? null : new DeleteCommentParameter(tmp, true, true));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
