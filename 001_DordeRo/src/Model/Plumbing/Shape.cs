/*
 * Wraps a native shape and exposes its line and fill styles, alt text, transform, size, wrapping
 * and alignment as read-only properties. Each getter calls the native library through this shape's
 * own handle, then rethrows any exception the native side left pending. The base SolidObject holds
 * a separate upcast handle. Disposal runs in two layers: this class releases its handle first,
 * then the base releases the upcast one.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model.Plumbing {

public class Shape : SolidObject {
  /// <summary>
  /// The base gets the upcast pointer with ownership on and sizing off. It therefore frees that
  /// pointer on disposal whatever cMemoryOwn says. GC pressure is added only once, here, from the
  /// size the base reports. A zero cPtr skips sizing, so nativeSize stays 0.
  /// </summary>
  internal Shape(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr) { 
      if(calcMemSize) {
        if((nativeSize = GetMemorySize()) > 0) GC.AddMemoryPressure(nativeSize); 
      }
    }
  }
  
  internal static HandleRef getCPtr(Shape obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock stops concurrent Dispose calls from deleting the native pointer twice. Clearing the
  /// owned flag and the handle before base.Dispose makes repeated calls no-ops. Pressure is removed
  /// only after the base has released its handle, and nativeSize is zeroed so the same amount is
  /// never removed twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Shape(swigCPtr);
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
  public LineStyle Line {
    get {
      return GetLineStyle();
    }
  }

  /// <summary>
  /// Each read of Line builds a new LineStyle that owns the returned pointer, or returns null for a
  /// zero pointer. The pending-exception check runs after the wrapper is built.
  /// </summary>
  private LineStyle GetLineStyle() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_GetLineStyle(swigCPtr);
    LineStyle ret = (cPtr == IntPtr.Zero) ? null : new LineStyle(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FillStyle Fill {
    get {
      return GetFillStyle();
    }
  }

  /// <summary>
  /// Unlike Line and Transform, the wrapper comes from makeFillStyle, given the raw result and
  /// false, not from a direct constructor.
  /// </summary>
  private FillStyle GetFillStyle() {
    FillStyle ret = DordeRoNativePINVOKE.makeFillStyle(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_GetFillStyle(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string AltText {
    get {
      return GetAltText();
    }
  }

  private string GetAltText() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_GetAltText(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MatrixSO Transform {
    get {
      return GetTransform();
    }
  }

  /// <summary>
  /// Follows the same pattern as GetLineStyle: each access returns a new owning MatrixSO, or null
  /// when the native side returns a zero pointer.
  /// </summary>
  private MatrixSO GetTransform() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_GetTransform(swigCPtr);
    MatrixSO ret = (cPtr == IntPtr.Zero) ? null : new MatrixSO(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null value reaches the native cast as a zero handle via SolidObject.getCPtr. The result is
  /// wrapped through makeShape.
  /// </summary>
  internal static Shape DynamicCast(SolidObject value) {
    Shape ret = DordeRoNativePINVOKE.makeShape(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_DynamicCast(SolidObject.getCPtr(value)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double Width {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_Width_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double Height {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_Height_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The native int is cast without a range check, so a number outside the named members comes back
  /// as an unnamed WrappingType value. The four alignment and anchoring properties below do the
  /// same.
  /// </summary>
  public WrappingType WrappingType {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_WrappingType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (WrappingType)ret;
    } 
  }

  public VerticalAlignment VerticalAlignment {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_VerticalAlignment_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (VerticalAlignment)ret;
    } 
  }

  public VerticalAnchoring VerticalAnchoring {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_VerticalAnchoring_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (VerticalAnchoring)ret;
    } 
  }

  public HorizontalAlignment HorizontalAlignment {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_HorizontalAlignment_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (HorizontalAlignment)ret;
    } 
  }

  public HorizontalAnchoring HorizontalAnchoring {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_HorizontalAnchoring_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (HorizontalAnchoring)ret;
    } 
  }

  public int GetAnnotID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Shape_GetAnnotID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  private int nativeSize;
}

}
