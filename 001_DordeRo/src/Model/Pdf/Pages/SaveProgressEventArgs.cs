/*
 * Holds save progress, a Tick, a Maximum and a Phase, in a native object, so each property read or
 * write is a native call followed by a pending-exception check. Equality goes through the native
 * IsEqual, and the wrapper deletes its native object on dispose when it owns it.
 */
namespace DordeRo.Model.Pdf.Pages {
 using System;
 using System.Runtime.InteropServices;

public class SaveProgressEventArgs : EventArgs, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object; both public constructors set it to true.
  /// </summary>
  private bool swigCMemOwnBase;
  
  
  internal SaveProgressEventArgs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(SaveProgressEventArgs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SaveProgressEventArgs() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Shared by Dispose and the finalizer; the lock and the zeroed handle make sure that at most one
  /// call deletes the owned native object.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
           DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_SaveProgressEventArgs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    public SaveProgressEventArgs() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_SaveProgressEventArgs__SWIG_0(), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Hands customData to native code at creation; it can be read back only through the private
    /// GetCustomData.
    /// </summary>
    public SaveProgressEventArgs(IntPtr customData) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_SaveProgressEventArgs__SWIG_1(customData), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

  /// <summary>
  /// Stored natively; nothing here keeps Tick within 0..Maximum, so each getter returns whatever
  /// native code holds.
  /// </summary>
  public int Tick {
    set {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_SaveProgressEventArgs_Tick_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_SaveProgressEventArgs_Tick_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Maximum {
    set {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_SaveProgressEventArgs_Maximum_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_SaveProgressEventArgs_Maximum_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The enum crosses the boundary as an int. The cast back is unchecked, so a native value outside
  /// ProgressPhase's members comes back as an unnamed enum value rather than raising an error.
  /// </summary>
  public ProgressPhase Phase {
    set {
       DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_SaveProgressEventArgs_Phase_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_SaveProgressEventArgs_Phase_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (ProgressPhase)ret;
    } 
  }

  private IntPtr GetCustomData() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_SaveProgressEventArgs_GetCustomData(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reference checks return first; only two distinct non-null instances reach the native
  /// comparison through operator ==.
  /// </summary>
  public bool Equals(SaveProgressEventArgs other) {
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
    // Requires the exact same runtime type, so instances of a derived class and of the base class
    // never compare equal.
    if (obj.GetType() != this.GetType()) {
      return false;
    }
    return Equals ((SaveProgressEventArgs) obj);
  }
  
  /// <summary>
  /// Two nulls are equal and one null is not; only two non-null operands reach IsEqual.
  /// </summary>
  public static bool operator ==(SaveProgressEventArgs obj1, SaveProgressEventArgs obj2)
  {
    if ((object)obj1 == null)
      return ((object)obj2 == null);
    if ((object)obj2 == null)
      return false;
    
    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(SaveProgressEventArgs obj1, SaveProgressEventArgs obj2)
  {
    return !(obj1 == obj2);
  }
  
  private bool IsEqual (SaveProgressEventArgs value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_SaveProgressEventArgs_IsEqual(swigCPtr, SaveProgressEventArgs.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_SaveProgressEventArgs_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
     DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_SaveProgressEventArgs_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A constant 0 keeps the hash consistent with the native equality, since no managed field could
  /// vary it; hash lookups then depend on Equals alone.
  /// </summary>
  public override int GetHashCode() {
    return 0;
  }

}

}
