/*
 * Wraps a native operation object and exposes its model operation code, enabled state and name,
 * each read from native code on every access rather than cached. Execute sends a Parameter's
 * native handle to the native operation and returns its bool result. DynamicCast turns a general
 * Operation into this type or null. The class keeps its own handle, ownership flag and reported
 * size next to the base class's, and releases them under a lock in Dispose.
 */
namespace DordeRo.Model.Pdf.Pages.Operations {

using System;
using System.Runtime.InteropServices;

public class DeleteComment : Operation {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// Memory pressure is counted only here, since the base is told not to count it; a zero pointer
  /// adds none.
  /// </summary>
  internal DeleteComment(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_DeleteComment_SWIGSmartPtrUpcast(cPtr), true, false) {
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

  internal static HandleRef getCPtr(DeleteComment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   protected override void Dispose(bool disposing) {
    // Clearing the ownership flag, the handle and nativeSize inside the lock means a repeated
    // Dispose neither deletes again nor removes pressure twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Operations_DeleteComment(swigCPtr);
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

  public override ModelOperation ModelOperation {
    get {
      return GetModelOperation();
    } 
  }

  private ModelOperation GetModelOperation() {
    // The native int is cast to ModelOperation without checking that it names a member.
    ModelOperation ret = (ModelOperation)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_DeleteComment_GetModelOperation(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool Enabled {
    get {
      return GetEnabled();
    } 
  }

  private bool GetEnabled() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_DeleteComment_GetEnabled(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string Name {
    get {
      return GetName();
    } 
  }

  private string GetName() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_DeleteComment_GetName(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool Execute(Parameter parameter) {
    // A null parameter is sent as a zero pointer; the bool is whatever the native operation
    // reports, unless a pending native exception is rethrown instead.
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_DeleteComment_Execute(swigCPtr, Parameter.getCPtr(parameter));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static DeleteComment DynamicCast(Operation value) {
    IntPtr tmp = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_DeleteComment_DynamicCast(Operation.getCPtr(value));
    // Zero means value is not this operation type, giving null; otherwise the new wrapper takes
    // ownership of the cast result.
    DeleteComment ret = (tmp == IntPtr.Zero ? null : new DeleteComment(tmp, true, true));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
