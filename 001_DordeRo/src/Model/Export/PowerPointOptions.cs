/*
 * Wraps a native PowerPoint export settings object for managed code; it adds no settings of its
 * own, only lifetime handling, applying itself to a converter and casting from the general options
 * type. Construction reports the native size as GC memory pressure, and Dispose frees the native
 * object only when owned, then calls the base Dispose.
 */
namespace DordeRo.Model.Export {
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using DordeRo.Model.Plumbing;
using DordeRo.Language;

/// <summary>
/// Set of detailed options to control PowerPoint export
/// </summary>
[DataContract]
public class PowerPointOptions : ExportOptions {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base receives the pointer after the native upcast; this class keeps the original for its
  /// own native calls.
  /// </summary>
  internal PowerPointOptions(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Export_PowerPointOptions_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
      if (calcMemSize)
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
  }

  internal static HandleRef getCPtr(PowerPointOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Ownership is cleared before the native delete and the handle is zeroed, so a second
      // Dispose frees nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Export_PowerPointOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  ///<summary>
  ///Creates set of options
  ///</summary>
  ///<returns>set of options</returns>
  public PowerPointOptions() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Export_PowerPointOptions(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal override void Execute(IntPtr hConverter) {
    // Applies these settings to the converter identified by the raw hConverter handle.
    DordeRoNativePINVOKE.DordeRo_Model_Export_PowerPointOptions_Execute(swigCPtr, hConverter);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static PowerPointOptions DynamicCast(Options value) {
    // A zero result means the value is not PowerPoint options and null is returned; otherwise the
    // new wrapper owns the native object.
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Export_PowerPointOptions_DynamicCast(Options.getCPtr(value));
    PowerPointOptions ret = (cPtr == IntPtr.Zero) ? null : new PowerPointOptions(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
