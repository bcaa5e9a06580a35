namespace DordeRo {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Progress reported by the native engine: the step reached, the step count and a status text.
/// </summary>
public class ProgressEventArgs : EventArgs, IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ProgressEventArgs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProgressEventArgs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProgressEventArgs() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_ProgressEventArgs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The sender's own data, handed in before the event is raised and read back after it; it stays
  /// on the managed side.
  /// </summary>
  public object CustomData { get; set; }

  public ProgressEventArgs(int progress, int maxProgress, DordeRo.Interop.SolidErrorCodes statusCode, string statusDescription, IntPtr customData) : this(DordeRoNativePINVOKE.new_DordeRo_ProgressEventArgs(progress, maxProgress, (int)statusCode, statusDescription, customData), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int Progress {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_ProgressEventArgs_Progress_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public int MaxProgress {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_ProgressEventArgs_MaxProgress_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public string StatusDescription {
    get {
      string ret = DordeRoNativePINVOKE.DordeRo_ProgressEventArgs_StatusDescription_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}

}
