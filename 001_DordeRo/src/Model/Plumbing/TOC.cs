namespace DordeRo.Model.Plumbing {
using System;
using System.Runtime.InteropServices;
using DordeRo;

/// <summary>
/// Table of contents for pdf or xps model.
/// </summary>
public class TOC : SolidCollection
{
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// Same ownership and memory-pressure pattern as the style wrappers: pressure is added only here,
  /// never by the base.
  /// </summary>
  internal TOC(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TOC_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cPtr != IntPtr.Zero) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

	internal static new HandleRef getCPtr(TOC obj) {
    return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived=false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_TOC(swigCPtr);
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

	/// <summary>
	/// Dynamically cast an object to an TOC.
	/// </summary>
	/// <param name="value">
	/// An <code>TOC</code> instance. This argument must not be null.
	/// </param>
	/// <returns>
	/// An instance of <code>TOC</code>, or null if the value cannot be cast.
	/// </returns>	  
  internal static new TOC DynamicCast(SolidObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TOC_DynamicCast(SolidObject.getCPtr(value));
    // Unlike the style casts, a successful cast creates an owning wrapper, so disposing it deletes
    // the cast native object.
    TOC ret = (cPtr == System.IntPtr.Zero) ? null : new TOC(cPtr, true, true);
    // A pending native exception is checked only after the wrapper exists; a thrown exception
    // leaves that wrapper for the finalizer.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
