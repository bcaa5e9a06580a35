/*
 * Wraps the native export options object and exposes the overwrite mode setting. Six format option
 * types are listed as its known types. Construction, disposal and casting follow one pattern: the
 * native pointer is kept in a handle, the native memory size is reported to the garbage collector,
 * and each native call is followed by a check that rethrows any exception the native side
 * recorded. Execute and CheckLicense are overridable, so a subclass such as HtmlOptions routes the
 * converter handle and the license check to its own native functions.
 */
using System;



namespace DordeRo.Model.Export {
/// <summary>
/// Known types let DataContractSerializer accept these option types wherever an ExportOptions is
/// declared.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute]
[System.Runtime.Serialization.KnownType(typeof(ExcelOptions))]
[System.Runtime.Serialization.KnownType(typeof(HtmlOptions))]
[System.Runtime.Serialization.KnownType(typeof(PowerPointOptions))]
[System.Runtime.Serialization.KnownType(typeof(MarkdownOptions))]
[System.Runtime.Serialization.KnownType(typeof(TxtOptions))]
[System.Runtime.Serialization.KnownType(typeof(WordOptions))]
public class ExportOptions : DordeRo.Model.Plumbing.Options {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The memory size is reported only when the pointer is non-zero, calcMemSize is true and the
  /// size is positive. The recorded nativeSize is what Dispose later removes.
  /// </summary>
  internal ExportOptions(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Export_ExportOptions_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    if (System.IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0) {
          System.GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ExportOptions obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under the lock, the ownership flag is cleared before the native delete and the handle is
  /// zeroed after it, so a repeated call skips the delete. Zeroing nativeSize likewise stops the
  /// memory pressure from being removed twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
	lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Export_ExportOptions(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0) {
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public ExportOptions() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Export_ExportOptions(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal override void Execute(System.IntPtr hConverter) {
    DordeRoNativePINVOKE.DordeRo_Model_Export_ExportOptions_Execute(swigCPtr, hConverter);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void CheckLicense() {
    DordeRoNativePINVOKE.DordeRo_Model_Export_ExportOptions_CheckLicense(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// Unlike the subclass casts, this builds its result through makeExportOptions with false rather
  /// than through a constructor here.
  /// </summary>
  internal static ExportOptions DynamicCast(DordeRo.Model.Plumbing.Options value) {
    ExportOptions ret = DordeRoNativePINVOKE.makeExportOptions(DordeRoNativePINVOKE.DordeRo_Model_Export_ExportOptions_DynamicCast(DordeRo.Model.Plumbing.Options.getCPtr(value)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the only member of this class marked for data contract serialization. The value is
  /// kept natively as an int and cast both ways without a range check, so a number with no named
  /// member comes back as that number.
  /// </summary>
  [System.Runtime.Serialization.DataMemberAttribute]
  public DordeRo.Plumbing.OverwriteMode OverwriteMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_ExportOptions_OverwriteMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int tmp = DordeRoNativePINVOKE.DordeRo_Model_Export_ExportOptions_OverwriteMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Plumbing.OverwriteMode)tmp;
    }
  }
}

}
