/*
 * Holds the details of a failed repair, Reason and Path, in a native object; each property get and
 * set goes through DordeRoNativePINVOKE and is followed by a pending-exception check. Equality
 * compares the native objects through IsEqual, and Dispose or the finalizer deletes the native
 * object when this wrapper owns it.
 */
namespace DordeRo.Model.Pdf.Pages {
 using System;
 using System.Runtime.InteropServices;

public class RepairFailedEventArgs : EventArgs, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object; both public constructors set it to true.
  /// </summary>
  private bool swigCMemOwnBase;
  
  
  internal RepairFailedEventArgs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Maps a null argument to a zero handle so that IsEqual can pass it to native code.
  /// </summary>
  internal static HandleRef getCPtr(RepairFailedEventArgs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RepairFailedEventArgs() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The first call, under the lock, deletes an owned native object and zeroes the handle; later
  /// calls see the zero handle and do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
           DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_RepairFailedEventArgs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    public RepairFailedEventArgs() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_RepairFailedEventArgs__SWIG_0(), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Hands customData to native code at creation; it can be read back only through the private
    /// GetCustomData.
    /// </summary>
    public RepairFailedEventArgs(IntPtr customData) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_RepairFailedEventArgs__SWIG_1(customData), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

  /// <summary>
  /// Nothing is cached in managed memory: each get returns a new string from native code, and each
  /// set writes through at once.
  /// </summary>
  public string Reason {
    set {
      SetReason(value);
    } 
    get {
      string ret = GetReason();
      return ret;
    } 
  }

  private string GetReason() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_RepairFailedEventArgs_GetReason(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetReason(string value) {
     DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_RepairFailedEventArgs_SetReason(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string Path {
    set {
      SetPath(value);
    } 
    get {
      string ret = GetPath();
      return ret;
    } 
  }

  private string GetPath() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_RepairFailedEventArgs_GetPath(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPath(string value) {
     DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_RepairFailedEventArgs_SetPath(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private IntPtr GetCustomData() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_RepairFailedEventArgs_GetCustomData(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reference checks return before the native comparison, which runs only for two distinct
  /// non-null instances.
  /// </summary>
  public bool Equals(RepairFailedEventArgs other) {
    if ((object)other == null) {
      return false;
    }
    if ((object)this == (object)other) {
      return true;
    }
    return this == other;
  }

  public override bool Equals(object obj)  {
    if (obj == null) {
      return false;
    }
    if ((object)this == obj) {
      return true;
    }
    // Requires the exact same runtime type, so an instance of a derived class never equals a base
    // instance here.
    if (obj.GetType() != this.GetType()) {
      return false;
    }
    return Equals ((RepairFailedEventArgs) obj);
  }
  
  /// <summary>
  /// Nulls are handled in managed code: two nulls are equal and one null is not; only two non-null
  /// operands reach IsEqual.
  /// </summary>
  public static bool operator ==(RepairFailedEventArgs obj1, RepairFailedEventArgs obj2)
  {
    if ((object)obj1 == null)
      return ((object)obj2 == null);
    if ((object)obj2 == null)
      return false;
    
    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(RepairFailedEventArgs obj1, RepairFailedEventArgs obj2)
  {
    return !(obj1 == obj2);
  }
  
  private bool IsEqual (RepairFailedEventArgs value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_RepairFailedEventArgs_IsEqual(swigCPtr, RepairFailedEventArgs.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_RepairFailedEventArgs_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
     DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_RepairFailedEventArgs_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every instance hashes to 0, so any two objects that IsEqual reports as equal also share a hash
  /// code; hash-based collections then rely on Equals for every lookup.
  /// </summary>
  public override int GetHashCode() {
    return 0;
  }

}

}
