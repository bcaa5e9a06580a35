namespace DordeRo.Imaging {

using System;
using System.Runtime.InteropServices;


/// <summary>
/// Represent an image region found in an image.
/// </summary>
public class OcrImageRegion : IOcrRegion {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// As in the graphic region, the base gets the upcast pointer, and this wrapper keeps the derived
  /// pointer with its own ownership flag.
  /// </summary>
  internal OcrImageRegion(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Imaging_OcrImageRegion_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        // Pressure is added only for a positive size; Dispose removes the same stored amount.
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  internal static HandleRef getCPtr(OcrImageRegion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Disposes of the OcrImageRegion instance.
  /// </summary>
  /// <param name="disposing">
  /// If true, the instance is being disposed by user action.
  /// If false, the instance is being destroyed by the garbage collector.
  /// </param>
  /// <remarks>
  /// This is a virtual function, meaning if you override this function (which
  /// is unlikely) your override HAS to call this function, or all unmanaged
  /// memory associated with this instance will not be properly destructed, which
  /// means you will have a memory leak.
  /// </remarks>
  protected override void Dispose(bool disposing) {
    // Clearing the flag before the delete keeps the native object from being deleted twice.
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Imaging_OcrImageRegion(swigCPtr);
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

  internal OcrImageRegion() : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_OcrImageRegion(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal void SetBounds(int dx, int dy, int w, int h) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrImageRegion_SetBounds(swigCPtr, dx, dy, w, h);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static OcrImageRegion DynamicCast(IOcrRegion value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_OcrImageRegion_DynamicCast(IOcrRegion.getCPtr(value));
    // Null when the region is not an image region; a non-null result owns its pointer and must be
    // disposed.
    OcrImageRegion ret = (cPtr == IntPtr.Zero) ? null : new OcrImageRegion(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
