/*
 * Wraps a native converter object in a managed Converter subclass. Each property and method passes
 * the stored native pointer to a matching DordeRoNativePINVOKE entry point, then checks the
 * pending-exception flag and rethrows any error the native side recorded. The constructor keeps
 * the raw pointer for its own calls and gives the base class a pointer converted to the base type.
 * It also reports the native object's size to the garbage collector as memory pressure. The
 * password, page range, watermark and boolean switches are read and written straight through to
 * native state, so this class caches none of them.
 */
namespace DordeRo.Converters {

using System;
using System.Runtime.InteropServices;
using DordeRo.Converters.Plumbing;


public class GarmeVex : Converter {
  /// <summary>
  /// Raw pointer to the native object, used by every call in this class; Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; Dispose clears it
  /// before deleting, so the delete happens at most once.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes last reported to the garbage collector as memory pressure, kept so exactly that amount
  /// can be removed later.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base class receives a pointer converted to the base type, while swigCPtr keeps the
  /// original. Pressure is registered only for a non-zero pointer, with calcMemSize true and a
  /// positive reported size; for example a size of 4096 adds 4096 bytes of pressure and stores 4096
  /// in nativeSize.
  /// </summary>
  internal GarmeVex(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
    {
      if (calcMemSize)
      {
        if ((nativeSize = GetMemorySize()) > 0)
        {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(GarmeVex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only if this wrapper owns it, then zeroes the pointer either way, so
  /// a second call finds a zero handle and deletes nothing. The base disposes next, and the
  /// pressure held in nativeSize is removed and reset to 0, so it is also taken off only once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_GarmeVex(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public DordeRo.Converters.Plumbing.ImageWatermark ImageWatermark {
    get {
      return GetImageWatermark();
    } 
    set {
      SetImageWatermark(value);
    } 
  }

  /// <summary>
  /// A zero pointer gives null; otherwise a new wrapper is built on every read, so two reads return
  /// distinct wrapper objects. The wrapper is built before the pending-exception check runs.
  /// </summary>
  private DordeRo.Converters.Plumbing.ImageWatermark GetImageWatermark() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_GetImageWatermark(swigCPtr);
    DordeRo.Converters.Plumbing.ImageWatermark ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Converters.Plumbing.ImageWatermark(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setting a watermark can change the native object's size, so the old pressure is removed and
  /// the size is measured again. For example, with nativeSize 1000 and a new size of 5000, 1000
  /// bytes are removed and 5000 are added. If the new size is 0 or less, nothing is added and
  /// nativeSize keeps that value, so Dispose later removes nothing.
  /// </summary>
  private void SetImageWatermark(DordeRo.Converters.Plumbing.ImageWatermark value) {
    DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_SetImageWatermark(swigCPtr, DordeRo.Converters.Plumbing.ImageWatermark.getCPtr(value));
    if (nativeSize > 0)
    {
      GC.RemoveMemoryPressure(nativeSize);
    }
    if ((nativeSize = GetMemorySize()) > 0)
    {
      GC.AddMemoryPressure(nativeSize);
    }
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string Password {
    get {
      return GetPassword();
    } 
    set {
      SetPassword(value);
    } 
  }

  private string GetPassword() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_GetPassword(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPassword(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_SetPassword(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PageRange PageRange {
    get {
      return GetPageRange();
    } 
    set {
      SetPageRange(value);
    } 
  }

  /// <summary>
  /// Like GetImageWatermark, returns null for a zero pointer and a fresh wrapper otherwise.
  /// </summary>
  private PageRange GetPageRange() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_GetPageRange(swigCPtr);
    PageRange ret = (cPtr == IntPtr.Zero) ? null : new PageRange(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPageRange(PageRange value) {
    DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_SetPageRange(swigCPtr, DordeRo.PageRange.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Convert()  {
    DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_Convert(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void AddSourceFile(string fullpath)  {
    DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void AddSourceFile(DordeRo.Plumbing.Document document)  {
    DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status code is cast straight to ConversionStatus; C# does not range-check enum
  /// casts, so a code outside the enum passes through as an unnamed value.
  /// </summary>
  public override ConversionStatus ConvertTo(string fullpath, bool overwrite)  {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_ConvertTo(swigCPtr, fullpath, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (ConversionStatus)ret;
  }

  /// <summary>
  /// Casts at the native level from the base object's pointer; the result is wrapped by
  /// makeGarmeVex with the flag false.
  /// </summary>
  internal static GarmeVex DynamicCast(Converter value) {
    GarmeVex ret = DordeRoNativePINVOKE.makeGarmeVex(DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_DynamicCast(Converter.getCPtr(value)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other boolean switches below, reads and writes native state directly on every access,
  /// with no managed copy.
  /// </summary>
  public bool DetectSoftHyphens {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_DetectSoftHyphens_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_DetectSoftHyphens_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool NoRepairing {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_NoRepairing_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_NoRepairing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool GraphicsAsImages {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_GraphicsAsImages_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_GraphicsAsImages_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool KeepInvisibleText {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_KeepInvisibleText_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_KeepInvisibleText_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool KeepBackgroundColorText {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_KeepBackgroundColorText_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_GarmeVex_KeepBackgroundColorText_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
