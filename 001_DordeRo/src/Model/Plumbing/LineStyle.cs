/*
 * Wraps a native line style and turns its colour, weight, dash and compound settings into managed
 * values. Unlike the derived wrappers in these files, it is a root class: it implements
 * IDisposable itself, has a finalizer and owns the native handle directly. Both Dispose and the
 * finalizer go through Dispose(bool), which deletes the native object only when this wrapper owns
 * it and gives back the memory pressure the constructor reported. Subclasses are expected to
 * override Dispose(bool) and chain to it.
 */
namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;

public class LineStyle : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When this is false, the native object belongs elsewhere and Dispose only drops the handle.
  /// </summary>
  private bool swigCMemOwnBase;
  private int nativeSize;

  internal LineStyle(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((this.nativeSize = this.GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(LineStyle obj) {
    return (obj == null)?new HandleRef(null, IntPtr.Zero):obj.swigCPtr;
  }

  /// <summary>
  /// This runs only when Dispose was never called, because Dispose() suppresses finalization.
  /// </summary>
  ~LineStyle() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit Dispose stops the finalizer from running
    // Dispose(false) again.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps two Dispose calls on this instance from running the delete and the pressure
    // bookkeeping at the same time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_LineStyle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (this.nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        this.nativeSize = 0;
      }
    }
  }

  public System.Drawing.Color Color {
    get {
      return GetColor();
    } 
  }

  private System.Drawing.Color GetColor() {
    // The native call returns a colour object that this wrapper owns, so it has to be disposed
    // once its channels are read.
    DordeRo.Interop.Color nativeObj = new DordeRo.Interop.Color(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_LineStyle_GetColor(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // FromArgb takes alpha first, then red, green and blue, matching the order the channels are
    // read.
    System.Drawing.Color ret = System.Drawing.Color.FromArgb(nativeObj.getAlpha(), nativeObj.getRed(), nativeObj.getGreen(), nativeObj.getBlue());
    nativeObj.Dispose();
    return ret;
  }

  public Boolean IsEqual(LineStyle value) {
    // A null argument is passed as a zero handle, and the native comparison decides the result.
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_LineStyle_IsEqual(swigCPtr, LineStyle.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_LineStyle_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The constructor uses this to decide how much pressure to report; a result of zero or less
  /// reports none.
  /// </summary>
  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_LineStyle_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tells the native side that its memory size changed; the managed nativeSize field is not
  /// updated here.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_LineStyle_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public double Weight {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_LineStyle_Weight_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public LineDashType DashType {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_LineStyle_DashType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      // The raw int is cast straight to LineDashType, so unnamed values pass through unchecked.
      return (LineDashType)ret;
    } 
  }

  public LineCompoundType CompoundType {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_LineStyle_CompoundType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (LineCompoundType)ret;
    } 
  }

}

}
