/*
 * Wraps one native tab stop object and exposes its position, alignment and leader as read-only
 * properties. When it receives a non-zero pointer, it asks native code for the object's memory
 * size and reports that amount to the garbage collector as memory pressure. Dispose and the
 * finalizer both run Dispose(bool). That method deletes the native object only while this wrapper
 * owns it, then removes the reported pressure. Every native call is followed by a check for a
 * pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model.Plumbing {

public class TabStop : IDisposable {
  private HandleRef swigCPtr;
  private Boolean swigCMemOwnBase;
  private int nativeSize = 0;
  /// <summary>
  /// Passing false for calcMemSize skips the native size query, so no memory pressure is added.
  /// </summary>
  internal TabStop(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize=true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cPtr != IntPtr.Zero && calcMemSize)
      if ((this.nativeSize = GetMemorySize()) > 0)
        System.GC.AddMemoryPressure(this.nativeSize);
  }

  internal static HandleRef getCPtr(TabStop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TabStop() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, and the handle is zeroed afterwards. An
  /// explicit Dispose followed by the finalizer therefore deletes the native object only once.
  /// Memory pressure is removed even for non-owning wrappers, matching the amount added in the
  /// constructor.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_TabStop(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if (this.nativeSize > 0)
      {
        System.GC.RemoveMemoryPressure(this.nativeSize);
        this.nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Equality is decided by native code. Passing null sends a zero handle.
  /// </summary>
  public bool IsEqual(TabStop value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStop_IsEqual(swigCPtr, TabStop.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStop_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStop_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStop_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public double TabPosition { get { double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStop_TabPosition_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

  /// <summary>
  /// The native int is cast without checking, so a value with no named TabAlignment member still
  /// comes back as that number.
  /// </summary>
  public TabAlignment Alignment { get { TabAlignment ret = (TabAlignment)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStop_Alignment_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

  public TabLeader Leader { get { TabLeader ret = (TabLeader)DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStop_Leader_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; } }

}

}
