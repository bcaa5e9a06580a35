/*
 * Exposes a native operation object through the managed Operation interface. Reads of
 * ModelOperation, Enabled and Name, as well as Execute, each go to a native entry point through
 * swigCPtr, and any exception the native side left pending is rethrown once the call returns. The
 * constructor and Dispose form a pair: memory pressure added for the native size is removed again,
 * and the native object is deleted only when this wrapper owns it.
 */
namespace DordeRo.Model.Pdf.Pages.Operations {

using System;
using System.Runtime.InteropServices;

public class Move : Operation {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base wraps an upcast copy of the pointer with its own ownership and skips its size query,
  /// so only this constructor reports native size to the GC.
  /// </summary>
  internal Move(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_Move_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
	if (global::System.IntPtr.Zero != cPtr) { if (calcMemSize) {	if ((nativeSize = GetMemorySize()) > 0) {
	System.GC.AddMemoryPressure(nativeSize); }	}	}
  }

  internal static HandleRef getCPtr(Move obj) {
    // A null argument yields a zero handle, which lets a null wrapper be passed to native calls.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
	  if(swigCPtr.Handle != global::System.IntPtr.Zero) {
         // The flag is cleared before the delete so that no later path can delete the same native
         // object again.
         if (swigCMemOwnDerived) {
         swigCMemOwnDerived = false;
         DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Operations_Move(swigCPtr);
      }
      swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
	    }
      base.Dispose(disposing);
	if (nativeSize > 0) {
	    System.GC.RemoveMemoryPressure(nativeSize); nativeSize = 0; }
    }
  }

  private ModelOperation GetModelOperation() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_Move_GetModelOperation(swigCPtr);
    // A native error is stored rather than thrown across the boundary, so it is checked for and
    // rethrown here.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (ModelOperation)ret;
  }

  private bool GetEnabled() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_Move_GetEnabled(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private string GetName() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_Move_GetName(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ModelOperation ModelOperation { get {
      return GetModelOperation();
    }
  }

  public override bool Enabled { get {
      return GetEnabled();
    }
  }

  public override string Name { get {
      return GetName();
    }
  }

  public override bool Execute(Parameter parameter) {
    // The parameter's handle is read through Parameter.getCPtr, so passing null sends a zero
    // pointer.
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_Move_Execute(swigCPtr, Parameter.getCPtr(parameter));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static Move DynamicCast(Operation value) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_Move_DynamicCast(Operation.getCPtr(value));
    // A zero result from the native cast gives null. Any other result becomes a wrapper that owns
    // the pointer.
    Move ret = (cPtr == global::System.IntPtr.Zero) ? null : new Move(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
