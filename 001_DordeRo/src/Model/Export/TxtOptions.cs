namespace DordeRo.Model.Export {
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using DordeRo.Model.Plumbing;
using DordeRo.Language;

/// <summary>
/// Set of detailed options to control text export, TXT - Text Only
/// </summary>
[DataContract]
public class TxtOptions : ExportOptions {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes added as GC memory pressure. Dispose removes this exact amount and resets it to 0.
  /// </summary>
  private int nativeSize;

  internal TxtOptions(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Export_TxtOptions_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // Nothing is added for a null pointer or when calcMemSize is false, which leaves nativeSize at
    // 0.
    if (IntPtr.Zero != cPtr)
      if (calcMemSize)
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
  }

  internal static HandleRef getCPtr(TxtOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // Cleared before the native delete so that a second Dispose, from the finalizer or
          // another thread, skips it.
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Export_TxtOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even after the handle is cleared, so the base still releases its own handle.
      base.Dispose(disposing);
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  ///<summary>
  ///Creates set of options
  ///</summary>
  ///<returns>set of options</returns>
  public TxtOptions() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Export_TxtOptions(), true) {
    // Rethrows any failure the native constructor queued. The same check follows each native call
    // below.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal override void Execute(IntPtr hConverter) {
    DordeRoNativePINVOKE.DordeRo_Model_Export_TxtOptions_Execute(swigCPtr, hConverter);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  ///<summary>
  ///Checks if use of class is available with current license key.
  ///</summary>
  public override void CheckLicense() {
    DordeRoNativePINVOKE.DordeRo_Model_Export_TxtOptions_CheckLicense(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static TxtOptions DynamicCast(Options value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Export_TxtOptions_DynamicCast(Options.getCPtr(value));
    // Returns null when the native object is not a TxtOptions. Otherwise the new wrapper owns the
    // pointer and deletes it on disposal.
    TxtOptions ret = (cPtr == IntPtr.Zero) ? null : new TxtOptions(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Encoding of exported document., default encoding is UTF-8. If the document is not in target encoding, it saved in UTF-8 by default.
  /// </summary>
  [DataMember]
  public int Encoding { 
    get { 
      // Passed to native code as a plain integer. Nothing here checks that it names a supported
      // encoding.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Export_TxtOptions_Encoding_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_TxtOptions_Encoding_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Length of a text line, a longer text will be wrapped at word boundary.
  /// </summary>
  [DataMember]
  public int LineLength { 
    get {
      // Not validated here. How zero or negative lengths are treated is left to native code.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Export_TxtOptions_LineLength_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_TxtOptions_LineLength_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Line terminator of exported document, the default character is win CR+LF, but can be set to Unix or macOS terminators.
  /// </summary>
  [DataMember]
  public  DordeRo.Converters.Plumbing.LineTerminator LineTerminator { 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Export_TxtOptions_LineTerminator_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      // The cast accepts any integer, so a value with no named LineTerminator member passes
      // through.
      return (DordeRo.Converters.Plumbing.LineTerminator)ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_TxtOptions_LineTerminator_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

}

}
