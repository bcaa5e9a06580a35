/*
 * Wraps a native operation object whose model operation code, enabled state and name are fetched
 * from native code on every access. Execute passes the native handle of a Parameter to the native
 * operation and returns its bool result, or rethrows a pending native exception. DynamicCast
 * narrows a general Operation to this type or yields null. Lifetime handling keeps a private
 * handle, ownership flag and reported size next to the base class's, released under a lock.
 */
namespace DordeRo.Model.Pdf.Pages.Operations {

using System;
using System.Runtime.InteropServices;

public class ModifyComment : Operation {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// Size is measured only here because the base is passed false for counting; a zero pointer
  /// leaves nativeSize at 0.
  /// </summary>
  internal ModifyComment(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_ModifyComment_SWIGSmartPtrUpcast(cPtr), true, false) {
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

  internal static HandleRef getCPtr(ModifyComment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   protected override void Dispose(bool disposing) {
    // After the first Dispose the handle is zero and nativeSize is 0, so a second call neither
    // deletes nor removes pressure again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Operations_ModifyComment(swigCPtr);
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
    // The native int is cast to ModelOperation without a range check.
    ModelOperation ret = (ModelOperation)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_ModifyComment_GetModelOperation(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool Enabled {
    get {
      return GetEnabled();
    } 
  }

  private bool GetEnabled() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_ModifyComment_GetEnabled(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string Name {
    get {
      return GetName();
    } 
  }

  private string GetName() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_ModifyComment_GetName(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool Execute(Parameter parameter) {
    // A null parameter is sent as a zero pointer; the native side decides the bool result.
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_ModifyComment_Execute(swigCPtr, Parameter.getCPtr(parameter));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static ModifyComment DynamicCast(Operation value) {
    IntPtr tmp = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_ModifyComment_DynamicCast(Operation.getCPtr(value));
    // Zero means value is not a ModifyComment, giving null; otherwise the new wrapper owns the
    // cast result.
    ModifyComment ret = (tmp == IntPtr.Zero ? null : new ModifyComment(tmp, true, true));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
