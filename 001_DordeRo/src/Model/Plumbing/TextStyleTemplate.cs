/*
 * Wraps a native text style template, giving access to the TextStyle it holds and a cast from
 * SolidObject. Calls go through DordeRoNativePINVOKE with the stored handle and rethrow any
 * pending native exception. The constructor and Dispose handle ownership and memory pressure in
 * the same way as TextStyle.
 */
namespace DordeRo.Model.Plumbing {
using System;
using System.Runtime.InteropServices;
using DordeRo;
using DordeRo.Interop;

/// <summary>
/// Text style's template
/// </summary>
public class TextStyleTemplate : StyleTemplate {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  internal TextStyleTemplate(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyleTemplate_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cPtr != IntPtr.Zero) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

	internal static new HandleRef getCPtr(TextStyleTemplate obj) {
    return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// An owned native template is deleted only once. The handle is zeroed and the recorded pressure
  /// removed under a lock on this instance.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived=false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_TextStyleTemplate(swigCPtr);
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
  /// Returns style itself
  /// </summary>
  public TextStyle Style {
  	get {
  		return GetTextStyle();
  	}
  }

  private new TextStyle GetTextStyle() {
    // makeStyle returns a Style. The cast to TextStyle passes null through but throws
    // InvalidCastException if the template yields a different Style type.
    Style ret = DordeRoNativePINVOKE.makeStyle(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyleTemplate_GetTextStyle(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (TextStyle)ret;
  }

	internal static new TextStyleTemplate DynamicCast(SolidObject value) {
    // Unlike ImagePageHolder.DynamicCast, the pointer is handed to makeTextStyleTemplate instead
    // of being wrapped with new here.
    TextStyleTemplate ret = DordeRoNativePINVOKE.makeTextStyleTemplate(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TextStyleTemplate_DynamicCast(SolidObject.getCPtr(value)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
	}
}

}
