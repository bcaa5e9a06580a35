/*
 * Wraps a native shape that shows an image, and returns that image as an owned wrapper. The native
 * size is reported to the garbage collector when the wrapper is built, reported again after the
 * image is fetched, and withdrawn on Dispose. Native errors are rethrown after each call through
 * the pending-exception check.
 */
namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;

public class ImageShape : Shape {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  internal
  ImageShape(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ImageShape_SWIGSmartPtrUpcast(cPtr), true, false) {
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
  
  internal static HandleRef getCPtr(ImageShape obj) {
    return (obj == null)?new HandleRef(null, IntPtr.Zero):obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_ImageShape(swigCPtr);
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
    IntPtr pRet = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ImageShape_GetImage(swigCPtr);
    // Fetching the image may change this shape's native size. The previous pressure is removed and
    // the new size added, so the collector is never left holding a stale amount.
    if (this.nativeSize > 0) {
      GC.RemoveMemoryPressure(this.nativeSize);
    }
    if ((this.nativeSize = this.GetMemorySize()) > 0) {
      GC.AddMemoryPressure(this.nativeSize);
    }
    // Each call builds a new owning Image wrapper, so the caller must dispose every one.
    DordeRo.Imaging.Image ret = (pRet == IntPtr.Zero) ? null : new DordeRo.Imaging.Image(pRet, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new internal static ImageShape DynamicCast(DordeRo.Model.Plumbing.SolidObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ImageShape_DynamicCast(SolidObject.getCPtr(value));
    // A zero pointer, meaning the object is not an image shape, gives null.
    ImageShape ret = (cPtr == IntPtr.Zero) ? null : new ImageShape(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
