/*
 * Wraps a native solid fill, a FillStyle subclass, and exposes its colour as a
 * System.Drawing.Color. The colour is read from native code, copied into a managed value, and the
 * native colour wrapper is released before returning.
 */
using System;
using System.Runtime.InteropServices;
using DordeRo.Interop;
using System.Drawing;

namespace DordeRo.Model.Plumbing {

public class SolidFill : FillStyle {
  internal SolidFill(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidFill_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr) { 
      if(calcMemSize) {
        if((nativeSize = GetMemorySize()) > 0) GC.AddMemoryPressure(nativeSize); 
      }
    }
  }
  
  internal static HandleRef getCPtr(SolidFill obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_SolidFill(swigCPtr);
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

  public System.Drawing.Color Color {
    get {
      return GetColor();
    }
  }

  /// <summary>
  /// The native colour is wrapped with ownership and its alpha, red, green and blue are copied into
  /// a managed Color. For example, components 255, 0, 128, 255 give an opaque Color with red 0,
  /// green 128 and blue 255. The wrapper is then disposed.
  /// </summary>
  private System.Drawing.Color GetColor() {
    DordeRo.Interop.Color nativeColor = new DordeRo.Interop.Color(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidFill_GetColor(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.Color ret = System.Drawing.Color.FromArgb(nativeColor.getAlpha(), nativeColor.getRed(), nativeColor.getGreen(), nativeColor.getBlue());
    nativeColor.Dispose();
    return ret;
  }

  /// <summary>
  /// Returns null when the native cast yields a zero pointer. Otherwise it returns a new SolidFill
  /// that owns the pointer and adds its own GC pressure.
  /// </summary>
  internal static SolidFill DynamicCast(FillStyle value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidFill_DynamicCast(FillStyle.getCPtr(value));
    SolidFill ret = (cPtr == IntPtr.Zero) ? null : new SolidFill(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  private int nativeSize;
}

}
