/*
 * Wraps a native add-comment operation behind the managed Operation base type, forwarding each
 * property read and Execute to a matching native entry point through its own handle. The base
 * receives an upcast pointer that it owns itself, while this class keeps the derived pointer and
 * deletes it in Dispose before the base releases its own. After every native call a pending native
 * exception is checked and rethrown, so failures surface as managed exceptions. DynamicCast turns
 * a general Operation into this wrapper when the native object really is one.
 */
namespace DordeRo.Model.Pdf.Pages.Operations {

using System;
using System.Runtime.InteropServices;

public class AddComment : Operation {
  /// <summary>
  /// Pointer to the derived native object; Dispose zeroes it, so later calls pass an empty handle.
  /// </summary>
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base gets ownership but no size measuring, so memory pressure is added only here, from
  /// what GetMemorySize reports; a zero pointer or calcMemSize false leaves nativeSize at 0.
  /// </summary>
  internal AddComment(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize=true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddComment_SWIGSmartPtrUpcast(cPtr), true, false) {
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

  internal static HandleRef getCPtr(AddComment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The instance lock keeps a finalizer and an explicit Dispose from both deleting, and clearing
    // the ownership flag first makes a second pass skip the delete; the pressure removed equals
    // what the constructor added.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Operations_AddComment(swigCPtr);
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

  public override DordeRo.Model.Pdf.Pages.ModelOperation ModelOperation {
    get {
      return GetModelOperation();
    } 
  }

  private DordeRo.Model.Pdf.Pages.ModelOperation GetModelOperation() {
    DordeRo.Model.Pdf.Pages.ModelOperation ret = (DordeRo.Model.Pdf.Pages.ModelOperation)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddComment_GetModelOperation(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool Enabled {
    get {
      return GetEnabled();
    } 
  }

  private bool GetEnabled() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddComment_GetEnabled(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string Name {
    get {
      return GetName();
    } 
  }

  private string GetName() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddComment_GetName(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool Execute(Parameter parameter) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddComment_Execute(swigCPtr, Parameter.getCPtr(parameter));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static AddComment DynamicCast(Operation value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddComment_DynamicCast(Operation.getCPtr(value));
    // A zero pointer means the value is not this type and yields null; otherwise the new wrapper
    // owns the returned pointer.
    AddComment ret = (cPtr == IntPtr.Zero) ? null : new AddComment(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
