/*
 * Wraps a native message box request so managed code can read and set its title, resource string
 * ID, parameter strings, icon, buttons and result. Each accessor calls a native function through
 * the held pointer and rethrows any exception the native side left pending. Equality between two
 * wrappers is decided by the native object rather than by reference, and the managed hash code is
 * a constant to stay consistent with that. Dispose deletes the native object only when this
 * wrapper owns it.
 */
namespace DordeRo.Model.Pdf.Pages {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Unlike the option wrappers, this class has no wrapper base to dispose and reports no memory
/// pressure to the garbage collector.
/// </summary>
public class MessageboxEventArgs : EventArgs, IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  /// <summary>
  /// cMemoryOwn set to true makes this wrapper responsible for deleting the native object in
  /// Dispose.
  /// </summary>
  internal MessageboxEventArgs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MessageboxEventArgs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MessageboxEventArgs() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle is then zeroed, so a second call
  /// only suppresses finalization again and frees nothing twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_MessageboxEventArgs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public MessageboxEventArgs() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_MessageboxEventArgs(), true) {
  }

  /// <summary>
  /// Both accessors go through private methods that call native code and then check for a pending
  /// exception.
  /// </summary>
  public string Title {
    set {
      SetTitle(value);
    } 
    get {
      return GetTitle() ;
    } 
  }

  private string GetTitle() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_GetTitle(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetTitle(string value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_SetTitle(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string ResourceStringID {
    set {
      SetResourceStringID(value);
    } 
    get {
      return GetResourceStringID() ;
    } 
  }

  private string GetResourceStringID() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_GetResourceStringID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetResourceStringID(string value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_SetResourceStringID(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public StringsArray ParameterStringsArray {
    set {
      SetParameterStringsArray(value);
    } 
    get {
      return GetParameterStringsArray() ;
    } 
  }

  /// <summary>
  /// Each read builds a new StringsArray that owns the returned native pointer, so repeated gets
  /// give distinct wrapper instances, each responsible for its own native memory.
  /// </summary>
  private StringsArray GetParameterStringsArray() {
    StringsArray ret = new StringsArray(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_GetParameterStringsArray(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetParameterStringsArray(StringsArray value) {
    // Only the native handle of the value is passed on; this object keeps no reference to the
    // managed wrapper.
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_SetParameterStringsArray(swigCPtr, StringsArray.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Null is never equal and the same reference always is; any other pair is decided by the native
  /// comparison reached through the == operator.
  /// </summary>
  public bool Equals(MessageboxEventArgs other) {
    if (ReferenceEquals(null, other)) return false;
    if (ReferenceEquals(this, other)) return true;

    return this == other;
  }

  public override bool Equals(object obj) {
    if (ReferenceEquals(null, obj)) return false;
    if (ReferenceEquals(this, obj)) return true;
    // The exact runtime type must match, so an instance of a subclass never equals a plain
    // MessageboxEventArgs through this overload.
    if (obj.GetType() != this.GetType()) return false;

    return Equals((MessageboxEventArgs)obj);
  }

  /// <summary>
  /// A constant keeps natively equal objects hashing alike, and as a result every instance falls
  /// into the same bucket of a hash set or dictionary.
  /// </summary>
  public override int GetHashCode() {
    return 0;
  }

  /// <summary>
  /// Two nulls compare equal, exactly one null compares unequal, and only two non-null operands
  /// reach the native IsEqual.
  /// </summary>
  public static bool operator ==(MessageboxEventArgs obj1, MessageboxEventArgs obj2) {
    if (ReferenceEquals(obj1, null))
        return ReferenceEquals(obj2, null);

    if (ReferenceEquals(obj2, null)) return false;

    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(MessageboxEventArgs obj1, MessageboxEventArgs obj2) {
    return !(obj1 == obj2);
  }

  private bool IsEqual(MessageboxEventArgs value) {
    // The other side's handle comes from getCPtr, so a disposed wrapper is passed as a zero
    // pointer.
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_IsEqual(swigCPtr, MessageboxEventArgs.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Icon, buttons and result cross the boundary as int casts of their enums, with no managed check
  /// that the value is defined.
  /// </summary>
  public MessageboxIcon MessageboxIcon {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_MessageboxIcon_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      MessageboxIcon ret = (MessageboxIcon)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_MessageboxIcon_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public MessageboxButtons MessageboxButtons {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_MessageboxButtons_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      MessageboxButtons ret = (MessageboxButtons)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_MessageboxButtons_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public MessageboxResult Result {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_Result_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      MessageboxResult ret = (MessageboxResult)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_MessageboxEventArgs_Result_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
