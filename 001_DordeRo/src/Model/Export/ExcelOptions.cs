/*
 * Wraps a native Excel export options object so managed code can create it, cast to it, execute it
 * and dispose it. The constructors keep a handle to the native pointer and pass an upcast copy of
 * that pointer to ExportOptions, which owns the base handle while this class tracks its own handle
 * and ownership flag. After every native call, any exception the native side recorded is rethrown
 * as a managed one.
 */
using System;



namespace DordeRo.Model.Export {
[System.Runtime.Serialization.DataContractAttribute]
public class ExcelOptions : ExportOptions {
  /// <summary>
  /// Handle for the pointer as given to this class. The base class keeps its own, separately upcast
  /// handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base gets false as its last argument, so only this level adds GC memory pressure. For
  /// example, a size of 512 adds 512 here and Dispose removes the same 512.
  /// </summary>
  internal ExcelOptions(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Export_ExcelOptions_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    if (System.IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0) {
          System.GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ExcelOptions obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
	lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Export_ExcelOptions(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0) {
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public ExcelOptions() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Export_ExcelOptions(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal override void Execute(System.IntPtr hConverter) {
    DordeRoNativePINVOKE.DordeRo_Model_Export_ExcelOptions_Execute(swigCPtr, hConverter);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  internal new static ExcelOptions DynamicCast(DordeRo.Model.Plumbing.Options value) {
    System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Export_ExcelOptions_DynamicCast(DordeRo.Model.Plumbing.Options.getCPtr(value));
    // A zero result means the object is not Excel options natively, which gives null; otherwise
    // the new wrapper owns the pointer.
    ExcelOptions ret = (cPtr == System.IntPtr.Zero) ? null : new ExcelOptions(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
