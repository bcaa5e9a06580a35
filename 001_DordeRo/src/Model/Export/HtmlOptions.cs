/*
 * Wraps native HTML export options: output width limit, list detection, image handling, image
 * format and navigation type. Each setting is read from and written to the native object on every
 * access, with no managed copy. Like the other option wrappers, it keeps its own handle and
 * ownership flag next to the upcast handle held by ExportOptions, reports native memory to the
 * garbage collector on construction and withdraws it on disposal. Every native call is followed by
 * a check that rethrows an exception recorded by the native side, so a native failure surfaces at
 * the call that caused it.
 */
using System;



namespace DordeRo.Model.Export {
[System.Runtime.Serialization.DataContractAttribute]
public class HtmlOptions : ExportOptions {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// Passing false as the base's last argument means ExportOptions does not report memory for the
  /// upcast handle, so the size is counted once, here.
  /// </summary>
  internal HtmlOptions(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_SWIGSmartPtrUpcast(cPtr), true, false) {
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

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(HtmlOptions obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This level deletes its own pointer, when owned, before base.Dispose releases the upcast
  /// handle. Memory pressure is withdrawn last, and only for the amount added in the constructor.
  /// </summary>
  protected override void Dispose(bool disposing) {
	lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Export_HtmlOptions(swigCPtr);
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

  /// <summary>
  /// If native construction records an exception, it is thrown only after the delegated constructor
  /// has stored the handle and any memory size.
  /// </summary>
  public HtmlOptions() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Export_HtmlOptions(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hands the converter handle and this object's native pointer to the HTML-specific native
  /// Execute, which callers holding an ExportOptions reach through this override.
  /// </summary>
  internal override void Execute(System.IntPtr hConverter) {
    DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_Execute(swigCPtr, hConverter);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base check, so a call through an ExportOptions reference runs the HTML native
  /// check.
  /// </summary>
  public override void CheckLicense() {
    DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_CheckLicense(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// Returns null when the native cast yields zero, meaning value is not HTML options natively;
  /// otherwise the new wrapper owns the pointer. This method hides the base class's DynamicCast.
  /// </summary>
  internal new static HtmlOptions DynamicCast(DordeRo.Model.Plumbing.Options value) {
    System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_DynamicCast(DordeRo.Model.Plumbing.Options.getCPtr(value));
    HtmlOptions ret = (cPtr == System.IntPtr.Zero) ? null : new HtmlOptions(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not marked as a data member, so, like DetectLists, Images and ImageType, it is not carried by
  /// data contract serialization.
  /// </summary>
  public int WidthLimit {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_WidthLimit_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_WidthLimit_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public Boolean DetectLists {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_DetectLists_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_DetectLists_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Enum values cross as int and are cast back unchecked, so a native number with no named member
  /// still comes back as that number.
  /// </summary>
  public DordeRo.Converters.Plumbing.HtmlImages Images {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_Images_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int tmp = DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_Images_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.HtmlImages)tmp;
    }
  }

  public DordeRo.Converters.Plumbing.ImageDocumentType ImageType {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_ImageType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int tmp = DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_ImageType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.ImageDocumentType)tmp;
    }
  }

  /// <summary>
  /// Together with the inherited OverwriteMode, this is the only HTML setting the data contract
  /// carries.
  /// </summary>
  [System.Runtime.Serialization.DataMemberAttribute]
  public DordeRo.Converters.Plumbing.HtmlNavigationType HtmlNavigationType {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_HtmlNavigationType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int tmp = DordeRoNativePINVOKE.DordeRo_Model_Export_HtmlOptions_HtmlNavigationType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.HtmlNavigationType)tmp;
    }
  }

}

}
