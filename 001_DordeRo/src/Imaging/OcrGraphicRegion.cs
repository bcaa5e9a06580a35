namespace DordeRo.Imaging {

using System;
using System.Runtime.InteropServices;
using System.Drawing;


/// <summary>
/// Represent a graphic region found in an image.
/// </summary>
public class OcrGraphicRegion : IOcrRegion {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base class receives the upcast pointer, while this wrapper keeps the derived pointer and
  /// its own ownership flag; the two are released separately on disposal.
  /// </summary>
  internal OcrGraphicRegion(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Imaging_OcrGraphicRegion_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        // Only a positive native size is registered, and Dispose removes exactly the stored
        // amount, so added and removed memory pressure always match.
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  internal static HandleRef getCPtr(OcrGraphicRegion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Disposes of the OcrGraphicRegion instance.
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
    // The lock, plus clearing the flag before the delete call, means the native object is deleted
    // at most once, even if Dispose and the finalizer overlap.
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Imaging_OcrGraphicRegion(swigCPtr);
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

  internal OcrGraphicRegion() : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_OcrGraphicRegion(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets Color of the graphic region.
  /// </summary>
  public Color Color {
    get => GetColor();
  }

  private Color GetColor() {
    // The native colour is owned here and disposed once its four channels are copied out.
    DordeRo.Interop.Color ret = new DordeRo.Interop.Color(DordeRoNativePINVOKE.DordeRo_Imaging_OcrGraphicRegion_GetColor(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    Color ret2 = Color.FromArgb((int)ret.getAlpha(), (int)ret.getRed(), (int)ret.getGreen(), (int)ret.getBlue());
    ret.Dispose();
    return ret2;
  }

  internal void SetBounds(int dx, int dy, int w, int h, int lineWidth, System.Drawing.Color color, OcrGraphicRegionType type) {
    // The interop colour takes R, G, B, A in that order, whereas FromArgb takes alpha first.
    DordeRo.Interop.Color tmpColor = new DordeRo.Interop.Color(color.R, color.G, color.B, color.A);

    try {
      DordeRoNativePINVOKE.DordeRo_Imaging_OcrGraphicRegion_SetBounds(swigCPtr, dx, dy, w, h, lineWidth, DordeRo.Interop.Color.getCPtr(tmpColor), (int)type);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      tmpColor.Dispose();
    }
  }

  internal static OcrGraphicRegion DynamicCast(IOcrRegion value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_OcrGraphicRegion_DynamicCast(IOcrRegion.getCPtr(value));
    // Null means the region is not a graphic region; a non-null result owns its pointer.
    OcrGraphicRegion ret = (cPtr == IntPtr.Zero) ? null : new OcrGraphicRegion(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the line width where the graphic area was found in an image.
  /// </summary>
  public int LineWidth {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrGraphicRegion_LineWidth_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Gets the type of the graphic area found in an image.
  /// </summary>
  public OcrGraphicRegionType GraphicType {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrGraphicRegion_GraphicType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      // The native value is cast without checking that it names a defined OcrGraphicRegionType.
      return (OcrGraphicRegionType)ret;
    }
  }

}

}
