/*
 * Wraps a native list style as a ParagraphStyle subtype and reads its template, list format and
 * start value through a native call on every access. The constructor keeps the derived pointer and
 * its ownership flag, while the base receives an upcast pointer. Dispose releases the derived
 * native object first, then disposes the base, then removes any memory pressure it added.
 */
namespace DordeRo.Model.Plumbing {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public class ListStyle : ParagraphStyle {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base is given the upcast pointer with ownership true and size accounting off. GC memory
  /// pressure is added only here, from GetMemorySize, and only when the pointer is non-zero and the
  /// reported size is positive.
  /// </summary>
  internal ListStyle(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyle_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0) {
          System.GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(ListStyle obj) {
    return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the delete call, so a later Dispose under the same lock
          // never frees the native object twice.
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_ListStyle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0) {
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public string Template { get { return GetTemplate(); } }


  private string GetTemplate() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyle_GetTemplate(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static ListStyle DynamicCast(Style @value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyle_DynamicCast(Style.getCPtr(@value));
    // A zero pointer means the native cast failed, giving null. Otherwise the new wrapper takes
    // ownership and deletes the returned object on Dispose.
    ListStyle ret = (cPtr == IntPtr.Zero) ? null : new ListStyle(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ListFormat Format { get { ListFormat ret = (ListFormat)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyle_Format_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

  public int StartValue { get { int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStyle_StartValue_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } }
}

}
