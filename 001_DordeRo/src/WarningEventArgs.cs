namespace DordeRo {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A warning raised by the native engine during a conversion.
/// </summary>
public class WarningEventArgs : EventArgs, IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal WarningEventArgs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WarningEventArgs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WarningEventArgs() {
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
          DordeRoNativePINVOKE.delete_DordeRo_WarningEventArgs(swigCPtr);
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
}

}
