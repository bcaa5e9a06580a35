/*
 * Wraps a native PDF conversion options object so managed code can read and change its settings,
 * and lets the native side call back into managed code for progress, warnings and memory-size
 * queries. Every property forwards through DordeRoNativePINVOKE using the handle held in swigCPtr.
 * After each call it checks SWIGPendingException, so an error raised during the native call is
 * rethrown as a managed exception. The public constructor creates the native object and then
 * registers callback delegates, which native code invokes to reach OnProgress, OnWarning and
 * CalcMemorySize. Dispose frees the native object only when this wrapper owns it, and it removes
 * the GC memory pressure added at construction.
 */
using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model {
using System.Runtime.Serialization;

/// <summary>
/// As a data contract, the class is serialized by DataContractSerializer only through members
/// marked DataMember. Password, TextRecoveryLanguage, PageRange, SelectedAreas, CustomData,
/// TransformPrivateUnicode and the unmarked bool switches declared before ReconstructionMode are
/// therefore left out.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute]
public class PdfOptions : global::DordeRo.Model.Plumbing.Options {
  /// <summary>
  /// Handle to the native PdfOptions object; every native call passes it, and from Dispose onward
  /// it holds IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object. Dispose clears it
  /// before deleting, so the object is freed at most once even if Dispose runs again.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Number of bytes reported to the GC as memory pressure. It is kept so Dispose removes exactly
  /// the amount that was added, and it is reset to zero afterwards.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Callback delegates handed to native code by SwigDirectorConnect. Native code keeps only their
  /// function pointers, so a delegate collected by the GC would leave a dangling pointer. Holding
  /// them in fields keeps them reachable for the life of the wrapper.
  /// </summary>
  private SwigDelegatePdfOptions_0 swigDelegate0;
  private SwigDelegatePdfOptions_1 swigDelegate1;
  private SwigDelegatePdfOptions_2 swigDelegate2;

  /// <summary>
  /// The base class receives the pointer produced by the native upcast, so the Options part of this
  /// wrapper refers to the same native object; this class keeps the original pointer. cMemoryOwn
  /// decides whether Dispose deletes the native object. A zero pointer or calcMemSize false skips
  /// the size query, which leaves nativeSize at zero, so no pressure is added now or removed later.
  /// </summary>
  internal PdfOptions(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    // Passing this as the HandleRef wrapper keeps the managed object from being collected while a
    // P/Invoke call that receives the handle is still running.
    swigCPtr = new HandleRef(this, cPtr);
    if (global::System.IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        nativeSize = GetMemorySize();
        // A zero or negative size from GetMemorySize is skipped, because GC.AddMemoryPressure
        // throws for values that are not positive.
        if (nativeSize > 0) global::System.GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  /// <summary>
  /// Yields the raw handle for passing an instance to native entry points. A null instance becomes
  /// a zero handle, so the native side receives a null pointer and the call does not fail in
  /// managed code.
  /// </summary>
  internal static HandleRef getCPtr(PdfOptions obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two threads disposing at once cannot both delete the
  /// native object or both remove the memory pressure.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // A borrowed native object, one wrapped with cMemoryOwn false, is not deleted here; its
        // handle is cleared all the same.
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_PdfOptions(swigCPtr);
        }
        // Clearing the handle whether or not it was owned means any wrapper call made from Dispose
        // onward passes a zero pointer to native code.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }

      // The base wrapper is disposed after this handle is cleared, and the pressure removal comes
      // last. Because nativeSize is reset to zero, a second Dispose removes nothing.
      base.Dispose(disposing);
      if (nativeSize > 0) {
        global::System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }
  /// <summary>
  /// Raised from OnProgress when native code reports progress, with this instance as the sender.
  /// </summary>
  public event global::System.EventHandler<ProgressEventArgs> Progress;
  public event global::System.EventHandler<WarningEventArgs> Warning;
  /// <summary>
  /// A caller-owned value that is copied into the args of every Progress and Warning callback and
  /// read back afterwards. A handler can replace it, and the next callback then sees the new value.
  /// </summary>
  public object CustomData { get; set; }

  /// <summary>
  /// Creates a new native object and takes ownership of it. The pending-exception check runs before
  /// SwigDirectorConnect, so a failed native construction throws before any callbacks are
  /// registered.
  /// </summary>
  public PdfOptions() : this(DordeRoNativePINVOKE.new_DordeRo_Model_PdfOptions(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each get or set goes straight to the native object with no managed-side cache, so a read
  /// returns whatever the native object holds at that moment.
  /// </summary>
  public string Password {
    set {
      SetPassword(value);
    } 
    get {
      string ret = GetPassword();
      return ret;
    } 
  }

  /// <summary>
  /// An error raised inside the native code is stored in the pending-exception slot, and this check
  /// rethrows it once the call has returned.
  /// </summary>
  private string GetPassword() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_GetPassword(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPassword(string value) {
    DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_SetPassword(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwarded to the native object through private get and set helpers, in the same way as
  /// Password.
  /// </summary>
  public string TextRecoveryLanguage {
    set {
      SetTextRecoveryLanguage(value);
    } 
    get {
      string ret = GetTextRecoveryLanguage();
      return ret;
    } 
  }

  private string GetTextRecoveryLanguage() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_GetTextRecoveryLanguage(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetTextRecoveryLanguage(string value) {
    DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_SetTextRecoveryLanguage(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every read returns a fresh wrapper, so two reads produce two distinct managed objects, each
  /// owning the pointer its own native call returned.
  /// </summary>
  public global::DordeRo.PageRange PageRange {
    set {
      SetPageRange(value);
    } 
    get {
      global::DordeRo.PageRange ret = GetPageRange();
      return ret;
    } 
  }

  /// <summary>
  /// A zero pointer from native code maps to null. Any other pointer is wrapped with ownership, so
  /// disposing the returned PageRange frees the native object this getter received.
  /// </summary>
  private global::DordeRo.PageRange GetPageRange() {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_GetPageRange(swigCPtr);
    global::DordeRo.PageRange ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::DordeRo.PageRange(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null value is sent as a zero handle through PageRange.getCPtr; whatever that means is
  /// decided on the native side.
  /// </summary>
  private void SetPageRange(global::DordeRo.PageRange value) {
    DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_SetPageRange(swigCPtr, global::DordeRo.PageRange.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private void SetCustomData(global::System.IntPtr value) {
    DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_SetCustomData(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Follows the same pattern as PageRange: each read builds a new owning wrapper, or returns null
  /// for a zero pointer, and a null value is passed as a zero handle.
  /// </summary>
  public global::DordeRo.Converters.Plumbing.SelectedAreas SelectedAreas {
    set {
      SetSelectedAreas(value);
    } 
    get {
      global::DordeRo.Converters.Plumbing.SelectedAreas ret = GetSelectedAreas();
      return ret;
    } 
  }

  private global::DordeRo.Converters.Plumbing.SelectedAreas GetSelectedAreas() {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_GetSelectedAreas(swigCPtr);
    global::DordeRo.Converters.Plumbing.SelectedAreas ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::DordeRo.Converters.Plumbing.SelectedAreas(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetSelectedAreas(global::DordeRo.Converters.Plumbing.SelectedAreas value) {
    DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_SetSelectedAreas(swigCPtr, global::DordeRo.Converters.Plumbing.SelectedAreas.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Called by native code through the connected delegate, and overridable. A pending native
  /// exception is thrown first, before any handler runs. When handlers are subscribed, CustomData
  /// is copied into args, the handlers run, and the possibly changed value is copied back. With no
  /// subscribers, the args wrapper is disposed at once, which frees the native args it owns.
  /// </summary>
  public virtual void OnProgress(ProgressEventArgs args) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    if (Progress != null) {
      args.CustomData = CustomData;
      Progress(this, args);
      CustomData = args.CustomData;
    }
    else if (null != args)
        args.Dispose();
  }

  /// <summary>
  /// Follows the same flow as OnProgress, for warnings. CustomData round-trips through the args
  /// when handlers exist; otherwise the args are disposed immediately.
  /// </summary>
  public virtual void OnWarning(WarningEventArgs args) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    if (Warning != null) {
      args.CustomData = CustomData;
      Warning(this, args);
      CustomData = args.CustomData;
    }
    else if (null != args)
        args.Dispose();
  }

  /// <summary>
  /// When a derived class overrides this method, the explicit native entry is called. The plain
  /// entry would dispatch back through the connected callback into the override, which would call
  /// here again without end. Without an override, the plain entry is used.
  /// </summary>
  protected virtual int CalcMemorySize() {
    int ret = (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes0)) ? DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_CalcMemorySizeSwigExplicitPdfOptions(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_CalcMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Options value is passed as its handle, with null becoming a zero handle through getCPtr. A
  /// zero pointer from the native cast maps to null. A non-zero result is wrapped with ownership,
  /// so the returned wrapper frees that native pointer on Dispose.
  /// </summary>
  internal static PdfOptions DynamicCast(global::DordeRo.Model.Plumbing.Options value) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DynamicCast(global::DordeRo.Model.Plumbing.Options.getCPtr(value));
    PdfOptions ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfOptions(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These bool switches forward directly to native get and set entries, each followed by the
  /// pending-exception check. No validation happens on the managed side.
  /// </summary>
  public bool AutoDetectSeparators {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_AutoDetectSeparators_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_AutoDetectSeparators_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DetectTiledPages {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectTiledPages_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectTiledPages_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/// <summary>
/// Marked obsolete in favour of KeepNonTableContent, but it still calls its own native get and set
/// entries, which are distinct from those of KeepNonTableContent.
/// </summary>
[Obsolete("Use KeepNonTableContent instead.")]  public bool TablesFromContent {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_TablesFromContent_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_TablesFromContent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool KeepNonTableContent {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_KeepNonTableContent_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_KeepNonTableContent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool PreserveColumnsInNonTableContent {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_PreserveColumnsInNonTableContent_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_PreserveColumnsInNonTableContent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
/// <summary>
/// Enum settings cross the boundary as int: the setter casts the value down and the getter casts
/// the returned int back. No check is made, so a value with no named member passes through
/// unchanged in either direction; for example, (ReconstructionMode)99 is sent as 99.
/// </summary>
[System.Runtime.Serialization.DataMemberAttribute()]
  public global::DordeRo.Converters.Plumbing.ReconstructionMode ReconstructionMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_ReconstructionMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.ReconstructionMode ret = (global::DordeRo.Converters.Plumbing.ReconstructionMode)DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_ReconstructionMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public global::DordeRo.Converters.Plumbing.ExcelTablesOnSheet ExcelTablesOnSheet {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_ExcelTablesOnSheet_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.ExcelTablesOnSheet ret = (global::DordeRo.Converters.Plumbing.ExcelTablesOnSheet)DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_ExcelTablesOnSheet_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public global::DordeRo.Converters.Plumbing.TextRecovery TextRecovery {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_TextRecovery_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.TextRecovery ret = (global::DordeRo.Converters.Plumbing.TextRecovery)DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_TextRecovery_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public global::DordeRo.Converters.Plumbing.TextRecoveryNSE TextRecoveryNSE {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_TextRecoveryNSE_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.TextRecoveryNSE ret = (global::DordeRo.Converters.Plumbing.TextRecoveryNSE)DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_TextRecoveryNSE_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public global::DordeRo.Converters.Plumbing.ConvertMode ConvertMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_ConvertMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.ConvertMode ret = (global::DordeRo.Converters.Plumbing.ConvertMode)DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_ConvertMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public global::DordeRo.Converters.Plumbing.TextRecoveryEngine TextRecoveryEngine {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_TextRecoveryEngine_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.TextRecoveryEngine ret = (global::DordeRo.Converters.Plumbing.TextRecoveryEngine)DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_TextRecoveryEngine_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public global::DordeRo.Converters.Plumbing.TextRecoveryEngineNse TextRecoveryEngineNse {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_TextRecoveryEngineNse_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.TextRecoveryEngineNse ret = (global::DordeRo.Converters.Plumbing.TextRecoveryEngineNse)DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_TextRecoveryEngineNse_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public global::DordeRo.Converters.Plumbing.HeaderAndFooterMode HeaderAndFooterMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_HeaderAndFooterMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.HeaderAndFooterMode ret = (global::DordeRo.Converters.Plumbing.HeaderAndFooterMode)DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_HeaderAndFooterMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public global::DordeRo.Converters.Plumbing.FootnotesMode FootnotesMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_FootnotesMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.FootnotesMode ret = (global::DordeRo.Converters.Plumbing.FootnotesMode)DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_FootnotesMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public global::DordeRo.Converters.Plumbing.DecimalSeparator DecimalSeparator {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DecimalSeparator_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.DecimalSeparator ret = (global::DordeRo.Converters.Plumbing.DecimalSeparator)DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DecimalSeparator_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public global::DordeRo.Converters.Plumbing.ThousandsSeparator ThousandsSeparator {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_ThousandsSeparator_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.ThousandsSeparator ret = (global::DordeRo.Converters.Plumbing.ThousandsSeparator)DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_ThousandsSeparator_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public global::DordeRo.Converters.Plumbing.MarkupAnnotConversionType MarkupAnnotConversionType {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_MarkupAnnotConversionType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.MarkupAnnotConversionType ret = (global::DordeRo.Converters.Plumbing.MarkupAnnotConversionType)DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_MarkupAnnotConversionType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
/// <summary>
/// The bool switches from here to ExposeSourceDocumentPagination carry DataMember, so unlike the
/// earlier bool switches they take part in serialization.
/// </summary>
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool AverageCharacterScaling {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_AverageCharacterScaling_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_AverageCharacterScaling_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool MergeParagraphIndents {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_MergeParagraphIndents_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_MergeParagraphIndents_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool AutoRotate {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_AutoRotate_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_AutoRotate_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool GraphicsAsImages {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_GraphicsAsImages_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_GraphicsAsImages_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool KeepBackgroundColorText {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_KeepBackgroundColorText_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_KeepBackgroundColorText_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool KeepInvisibleText {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_KeepInvisibleText_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_KeepInvisibleText_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool DetectLanguage {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectLanguage_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectLanguage_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool DetectLists {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectLists_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectLists_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool KeepLineBreaks {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_KeepLineBreaks_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_KeepLineBreaks_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool DetectTables {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectTables_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectTables_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool DetectTaggedTables {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectTaggedTables_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectTaggedTables_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool DetectToc {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectToc_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectToc_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool DetectSoftHyphens {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectSoftHyphens_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_DetectSoftHyphens_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool ExposeTargetDocumentPagination {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_ExposeTargetDocumentPagination_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_ExposeTargetDocumentPagination_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
[System.Runtime.Serialization.DataMemberAttribute()]
  public bool ExposeSourceDocumentPagination {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_ExposeSourceDocumentPagination_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_ExposeSourceDocumentPagination_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  /// <summary>
  /// Lacks DataMember, so it is not serialized with the switches just above, even though it is
  /// forwarded the same way.
  /// </summary>
  public bool TransformPrivateUnicode {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_TransformPrivateUnicode_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_TransformPrivateUnicode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Registers the callbacks with the native object, which requires swigCPtr to be set already
  /// because its handle is passed along. CalcMemorySize gets a delegate only when a derived class
  /// overrides it; otherwise a null delegate goes in its slot. OnProgress and OnWarning always get
  /// delegates, because SwigDerivedClassHasMethod reports true for them.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfOptions_0(SwigDirectorMethodCalcMemorySize);
    if (SwigDerivedClassHasMethod("OnProgress", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfOptions_1(SwigDirectorMethodOnProgress);
    if (SwigDerivedClassHasMethod("OnWarning", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfOptions_2(SwigDirectorMethodOnWarning);
    DordeRoNativePINVOKE.DordeRo_Model_PdfOptions_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// Looks up the method on the runtime type by name and exact parameter types, including
  /// non-public instance methods. It reports an override when the declaring type is a subclass of
  /// PdfOptions. For a plain PdfOptions the declaring type is PdfOptions itself, and IsSubclassOf
  /// returns false when a type is compared with itself. For a class MyOptions : PdfOptions that
  /// overrides CalcMemorySize, the declaring type is MyOptions and the result is true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    var method = GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    var hasMethod = method.DeclaringType.IsSubclassOf(typeof(PdfOptions));
    // We want to have default (never overridden) OnProgress, OnWarning callbacks
    // to be registered in any case to allow unhandled workers to invoke C++ code.
    if (methodName == "OnProgress" || methodName == "OnWarning") hasMethod = true;
    return hasMethod;
  }

  /// <summary>
  /// Native code calls this entry for the size; it goes through the virtual method so that an
  /// override is used.
  /// </summary>
  private int SwigDirectorMethodCalcMemorySize() {
    return CalcMemorySize();
  }

  /// <summary>
  /// Wraps the native args pointer in an owning ProgressEventArgs, or passes null for a zero
  /// pointer. OnProgress disposes the wrapper when no handler is subscribed.
  /// </summary>
  private void SwigDirectorMethodOnProgress(global::System.IntPtr args) {
    OnProgress(args == global::System.IntPtr.Zero ? null : new ProgressEventArgs(args, true));
  }

  /// <summary>
  /// Wraps the pointer in an owning WarningEventArgs, or passes null for a zero pointer, then hands
  /// it to OnWarning.
  /// </summary>
  private void SwigDirectorMethodOnWarning(global::System.IntPtr args) {
    OnWarning(args == global::System.IntPtr.Zero ? null : new WarningEventArgs(args, true));
  }
  /// <summary>
  /// Cdecl matches the calling convention native code uses to invoke these function pointers. The
  /// parameter and return types must match the native callback types exactly, or the arguments and
  /// stack are read incorrectly.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfOptions_0();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfOptions_1(global::System.IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfOptions_2(global::System.IntPtr args);

  /// <summary>
  /// Parameter lists used by the reflection lookups; the empty array selects the parameterless
  /// CalcMemorySize. If a callback's signature changes, its array must change with it, or the
  /// lookup will not find the method.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] { typeof(ProgressEventArgs) };
  private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] { typeof(WarningEventArgs) };
}
}
