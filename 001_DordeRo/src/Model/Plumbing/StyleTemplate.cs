/*
 * Wraps a native style template as a SolidObject, exposing its name and the template it is based
 * on. The constructor passes an upcast form of the pointer to the base. This class keeps the
 * original pointer together with its own ownership flag and reported memory size. Dispose releases
 * the derived handle, then lets the base release its handle, then removes the memory pressure
 * reported here.
 */
namespace DordeRo.Model.Plumbing {
using System;
using System.Runtime.InteropServices;

/** <summary>StyleTemplate is a named style that may be based on another StyleTemplate.</summary>*/
public class StyleTemplate : SolidObject {
  /// <summary>
  /// Pointer to the template itself, kept separately from the upcast pointer the base class holds.
  /// </summary>
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize = 0;

  /// <summary>
  /// The base constructor receives the upcast pointer with the flags true and false, while
  /// cMemoryOwn applies only to the pointer held here.
  /// </summary>
  internal StyleTemplate(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_StyleTemplate_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if(IntPtr.Zero != cPtr)
      if(calcMemSize)
      if((nativeSize = GetMemorySize()) > 0)
        GC.AddMemoryPressure(nativeSize);

  }

  internal static HandleRef getCPtr(StyleTemplate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Order matters: this class's handle is released before base.Dispose, and the memory pressure
  /// added by this constructor is removed last.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_StyleTemplate(swigCPtr);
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

  public StyleTemplate StyleBasedOn { 
    get {
      return GetStyleBasedOn();
    }
  }
  /// <summary>
  /// Each read of StyleBasedOn calls the native side again and returns whatever makeStyleTemplate
  /// builds; nothing is cached.
  /// </summary>
  private StyleTemplate GetStyleBasedOn() {
    StyleTemplate ret = DordeRoNativePINVOKE.makeStyleTemplate(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_StyleTemplate_GetStyleBasedOn(swigCPtr),false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Name { 
    get {
      return GetName();
    }
  }
  private string GetName() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_StyleTemplate_GetName(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts a SolidObject to a StyleTemplate on the native side, wrapping the result through
  /// makeStyleTemplate with false.
  /// </summary>
  internal static StyleTemplate DynamicCast(SolidObject value) {
    StyleTemplate ret = DordeRoNativePINVOKE.makeStyleTemplate(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_StyleTemplate_DynamicCast(SolidObject.getCPtr(value)),false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
