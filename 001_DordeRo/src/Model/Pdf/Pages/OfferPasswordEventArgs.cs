/*
 * Wraps a native event-arguments object for a password request: a prompt text, a path and the
 * password a handler supplies, each read or written through a DordeRoNativePINVOKE call on the
 * handle in swigCPtr. The Password property keeps a separate entered flag in step with the text,
 * so null means that no password was given. Equality goes through operator == to the native
 * IsEqual check, and Equals uses the same path. Disposal follows the owned-handle pattern of
 * IPageSourcesCollection.
 */
namespace DordeRo.Model.Pdf.Pages {
using System;
using System.Runtime.InteropServices;

public class OfferPasswordEventArgs : EventArgs, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Taken from cMemoryOwn; Dispose deletes the native object only while this is true.
  /// </summary>
  private bool swigCMemOwnBase;

  internal OfferPasswordEventArgs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OfferPasswordEventArgs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OfferPasswordEventArgs() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps a finalizer and an explicit Dispose from both deleting; ownership is cleared
  /// before the delete and the handle is zeroed after it, so repeat calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public OfferPasswordEventArgs() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public OfferPasswordEventArgs(IntPtr customData) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs__SWIG_1(customData), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private bool GetPasswordWasEntered() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs_GetPasswordWasEntered(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPasswordWasEntered(bool value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs_SetPasswordWasEntered(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The getter returns null unless the entered flag is set, which keeps an empty string apart from
  /// no password. Setting null clears the flag before SetPassword runs; setting "" sets the flag,
  /// and the getter then returns the stored text.
  /// </summary>
  public System.String Password { 
    get {
      if (GetPasswordWasEntered()) {
        return GetPassword();
      }
      return null;
    }
    set {
      SetPasswordWasEntered(value != null);
      SetPassword  (value);
    }
  } 

  private System.String GetPassword() {
    System.String ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs_GetPassword(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPassword(System.String value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs_SetPassword(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The setter treats value as a resource name, looks it up in DordeRo.Properties.Resources and
  /// stores the text it finds, while the getter returns that stored text, not the name. GetString
  /// returns null for an unknown name, so SetPrompt then receives null, and a null value makes
  /// GetString throw ArgumentNullException.
  /// </summary>
  public System.String Prompt { 
    get {
      return GetPrompt();
    }
    set {
      string message = DordeRo.Properties.Resources.ResourceManager.GetString(value);
      SetPrompt(message);
    }
  } 

  private System.String GetPrompt() {
    System.String ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs_GetPrompt(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPrompt(System.String value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs_SetPrompt(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public System.String Path { 
    get {
      return GetPath();
    }
    set {
      SetPath(value);
    }
  } 

  private System.String GetPath() {
    System.String ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs_GetPath(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPath(System.String value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs_SetPath(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private IntPtr GetCustomData() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs_GetCustomData(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null other is never equal; otherwise the result comes from operator ==, which ends in the
  /// native IsEqual.
  /// </summary>
  public bool Equals(OfferPasswordEventArgs other)
  {
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
  return  this ==  other 
  ;
  }

  /// <summary>
  /// Requires the exact same runtime type, so an instance of a subclass never equals a base
  /// instance through this method.
  /// </summary>
  public override bool Equals(object obj) {
    if (obj == null) return false;
    if (ReferenceEquals(this, obj)) return true;
    if (obj.GetType() != this.GetType()) return false;
    return Equals((OfferPasswordEventArgs)obj);
  }

  /// <summary>
  /// Returns 0 for every instance, so objects that IsEqual reports as equal always share a hash
  /// code.
  /// </summary>
  public override int GetHashCode() {
    return 0;
  }

  /// <summary>
  /// The casts to object keep the null checks from recursing into this operator: two nulls are
  /// equal, exactly one null is unequal, and two non-null values go to IsEqual.
  /// </summary>
  public static bool operator ==(OfferPasswordEventArgs obj1, OfferPasswordEventArgs obj2) {
    if ((object)obj1 == null) return (object)obj2 == null;
    if ((object)obj2 == null) return false;
    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(OfferPasswordEventArgs obj1, OfferPasswordEventArgs obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(OfferPasswordEventArgs value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs_IsEqual(swigCPtr, OfferPasswordEventArgs.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_OfferPasswordEventArgs_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
