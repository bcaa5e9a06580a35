/*
 * Wraps a native fill style that draws with an image, and hands that image out as a separately
 * owned wrapper. The class tracks its native size so it can report it to the garbage collector.
 * Fetching the image can change that size, so GetImage measures it again and replaces the pressure
 * it reported earlier. Dispose deletes the native object only when this wrapper owns it, then
 * gives back the tracked pressure.
 */
namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;

public class ImageFill : FillStyle {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  internal
  ImageFill(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ImageFill_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((this.nativeSize = this.GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }
  
  internal static HandleRef getCPtr(ImageFill obj) {
    return (obj == null)?new HandleRef(null, IntPtr.Zero):obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_ImageFill(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (this.nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        this.nativeSize = 0;
      }
    }
  }

  public DordeRo.Imaging.Image GetImage() {
    IntPtr pRet = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ImageFill_GetImage(swigCPtr);
    // The native call may have grown this object, so the old pressure is removed and the size read
    // again. For example, going from 1000 to 5000 removes 1000 and adds 5000, which keeps the
    // collector's tally equal to nativeSize.
    if (this.nativeSize > 0) {
      GC.RemoveMemoryPressure(this.nativeSize);
    }
    if ((this.nativeSize = this.GetMemorySize()) > 0) {
      GC.AddMemoryPressure(this.nativeSize);
    }
    // A zero pointer gives null; otherwise the returned Image owns its native object.
    DordeRo.Imaging.Image ret = (pRet == IntPtr.Zero) ? null : new DordeRo.Imaging.Image(pRet, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new internal static ImageFill DynamicCast(DordeRo.Model.Plumbing.FillStyle value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ImageFill_DynamicCast(FillStyle.getCPtr(value));
    // A zero pointer means the fill is not an ImageFill, so null is returned instead of a wrapper.
    ImageFill ret = (cPtr == IntPtr.Zero) ? null : new ImageFill(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
