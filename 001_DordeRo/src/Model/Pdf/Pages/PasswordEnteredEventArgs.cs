/*
 * Wraps a native event-argument object that carries a password string and an opaque custom-data
 * pointer. The Password property reads and writes straight through to the native object, so no
 * managed copy is kept. Equality goes to the native IsEqual after null and reference checks.
 * Disposal deletes the native object only when this wrapper owns it.
 */
namespace DordeRo.Model.Pdf.Pages {
using System;
using System.Security.Permissions;
using System.Runtime.InteropServices;

public class PasswordEnteredEventArgs : EventArgs, IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// This wrapper measures no memory size, so no GC memory pressure is added or removed.
  /// </summary>
  internal PasswordEnteredEventArgs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PasswordEnteredEventArgs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PasswordEnteredEventArgs() {
    Dispose(disposing: false);
  }

  public void Dispose() {
    Dispose(disposing: true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The native delete runs at most once: ownership is cleared before it and the handle is zeroed
  /// after it, under a lock shared with the finalizer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_PasswordEnteredEventArgs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PasswordEnteredEventArgs() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_PasswordEnteredEventArgs__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both public constructors give the wrapper ownership, so disposing it deletes the native
  /// object.
  /// </summary>
  public PasswordEnteredEventArgs(string password, IntPtr customData) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_PasswordEnteredEventArgs__SWIG_1(password, customData), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string Password {
    set {
      SetPassword(value);
    } 
    get {
      return GetPassword();
    } 
  }

  private string GetPassword() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PasswordEnteredEventArgs_GetPassword(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPassword(string value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PasswordEnteredEventArgs_SetPassword(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private IntPtr GetCustomData() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PasswordEnteredEventArgs_GetCustomData(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// A reference match returns true without a native call; otherwise the operator below delegates to
/// the native IsEqual.
/// </summary>
public bool Equals(PasswordEnteredEventArgs other) {
  if ((object)other == null)
    return false;

  if ((object)this == (object)other)
    return true;

  return this == other;
}

/// <summary>
/// Here obj is typed object, so this == obj is a reference comparison, not the operator below. The
/// exact runtime types must then match, so a derived instance never equals a base one.
/// </summary>
public override bool Equals(object obj) {
  if (obj == null)
    return false;

  if (this == obj)
    return true;

  if (obj.GetType() != base.GetType())
    return false;

  return Equals(obj as PasswordEnteredEventArgs);
}

/// <summary>
/// A constant hash means any two instances that compare equal hash alike, whatever their native
/// contents.
/// </summary>
public override int GetHashCode() {
  return  0;
}

/// <summary>
/// Two nulls are equal and one null is not; only two non-null operands reach the native comparison.
/// </summary>
public static bool operator== (PasswordEnteredEventArgs obj1, PasswordEnteredEventArgs obj2) {
  if ((object)obj1 == null)
    return (object)obj2 == null;

  if ((object)obj2 == null)
   return false;

  return obj1.IsEqual(obj2);
}

public static bool operator!= (PasswordEnteredEventArgs obj1, PasswordEnteredEventArgs obj2) {
  return !(obj1 == obj2);
}

  private bool IsEqual(PasswordEnteredEventArgs value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PasswordEnteredEventArgs_IsEqual(swigCPtr, PasswordEnteredEventArgs.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PasswordEnteredEventArgs_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PasswordEnteredEventArgs_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
