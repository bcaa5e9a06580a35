/*
 * Wraps a native Markdown export settings object so managed code can create it, set its fields and
 * hand it to a converter. Each property getter and setter forwards to a native accessor through
 * the held handle, then rethrows any exception the native side left pending. Enum properties cross
 * the boundary as int and are cast back on read. Construction reports the native size as GC memory
 * pressure, and Dispose frees the native object only if this wrapper owns it, then calls the base
 * Dispose.
 */
namespace DordeRo.Model.Export {
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using DordeRo.Model.Plumbing;
using DordeRo.Language;

/// <summary>
/// Set of detailed options to control Markdown export
/// </summary>
[DataContract]
public class MarkdownOptions : ExportOptions {
  /// <summary>
  /// Handle to the native object as this derived type; the base class is given a separately upcast
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; cleared before the delete so the delete
  /// happens once.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes reported to the GC as memory pressure, zero when none was added, so Dispose removes
  /// exactly what the constructor added.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base receives the pointer after the native upcast call, so base members act on the upcast
  /// pointer while this class keeps the original.
  /// </summary>
  internal MarkdownOptions(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // Size is queried only for a non-null pointer with calcMemSize set, and only a positive size
    // becomes pressure; a size of 0 adds nothing, and Dispose then skips removal.
    if (IntPtr.Zero != cPtr)
      if (calcMemSize)
        if ((nativeSize = GetMemorySize()) > 0)
          GC.AddMemoryPressure(nativeSize);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
  /// code dereferencing null.
  /// </summary>
  internal static HandleRef getCPtr(MarkdownOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance keeps two concurrent Dispose calls from both reaching the native
    // delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper built with cMemoryOwn false only drops its handle and leaves the native object
        // alive.
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Export_MarkdownOptions(swigCPtr);
        }
        // Zeroing the handle turns later Dispose calls into no-ops for this class's part.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed after the derived handle is cleared, still inside the same lock.
      base.Dispose(disposing);
      // nativeSize is reset to zero so a repeated Dispose removes the pressure only once.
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
  public MarkdownOptions() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Export_MarkdownOptions(), true) {
    // The native constructor reports failure as a pending exception, which is rethrown once the
    // wrapper is built.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal override void Execute(IntPtr hConverter) {
    // Applies these settings to the converter identified by the raw hConverter handle.
    DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_Execute(swigCPtr, hConverter);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  ///<summary>
  ///Checks if use of class is available with current license key.
  ///</summary>
  public override void CheckLicense() {
    // A license failure surfaces as the pending exception thrown on the next line.
    DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_CheckLicense(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static MarkdownOptions DynamicCast(Options value) {
    // The native cast returns a zero pointer when the options object is not Markdown options, and
    // that case yields null.
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_DynamicCast(Options.getCPtr(value));
    // A successful cast gets a new owning wrapper, so its native object is deleted when that
    // wrapper is disposed.
    MarkdownOptions ret = (cPtr == IntPtr.Zero) ? null : new MarkdownOptions(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Encoding of exported document
  /// </summary>
  [DataMember]
  public int Encoding { 
    get { 
      // Encoding is passed as a plain int; the managed side does no range check.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_Encoding_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_Encoding_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Resulting document line terminator
  /// </summary>
  [DataMember]
  public  DordeRo.Converters.Plumbing.LineTerminator LineTerminator { 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_LineTerminator_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.LineTerminator)ret;
    } 
    set { 
      // The enum is cast to int for the native setter and the getter casts back, so an unknown
      // native value comes back as an undefined enum value.
      DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_LineTerminator_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// If true, inline html will inserted in markdown
  /// </summary>
  [DataMember]
  public bool InlineHtml { 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_InlineHtml_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_InlineHtml_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Markdown image export mode
  /// </summary>
  [DataMember]
  public  DordeRo.Converters.Plumbing.MarkdownImages ImageExport { 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_ImageExport_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.MarkdownImages)ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_ImageExport_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Format of images referenced from exported markdown
  /// </summary>
  public  DordeRo.Converters.Plumbing.ImageDocumentType ImageType { 
    // Without DataMember, this property is left out when the class is serialized through its data
    // contract.
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_ImageType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.ImageDocumentType)ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_MarkdownOptions_ImageType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
        throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

}

}
