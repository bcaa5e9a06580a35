/*
 * Wraps a native PDF-to-office converter object behind a managed class. The native pointer is kept
 * in swigCPtr, and each property or method forwards to a DordeRoNativePINVOKE entry point with
 * that pointer. After every call it checks for an exception left pending by the native side and
 * rethrows it in managed code. Callers configure options, add sources, then call Convert or
 * ConvertTo; GetResultAsStream reads the single output file into memory and deletes the result's
 * files. Native memory size is reported to the GC at construction and withdrawn in Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace DordeRo.Converters
{

public class PdfToOfficeDocumentConverter : GarmeVex {
  /// <summary>
  /// Native handle for this object; it is reset to IntPtr.Zero in Dispose so a second Dispose does
  /// nothing to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before deletion so the
  /// delete runs at most once.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes added as GC memory pressure; Dispose removes exactly this amount, so it must stay
  /// unchanged between the two.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base receives the upcast form of the same pointer. Memory pressure is added only for a
  /// non-null pointer, when calcMemSize is set and GetMemorySize reports more than zero bytes.
  /// </summary>
  internal PdfToOfficeDocumentConverter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
        if (calcMemSize) {
            if ((nativeSize = GetMemorySize()) > 0) {
                GC.AddMemoryPressure(nativeSize);
            }
        }
    }
  }

  internal static HandleRef getCPtr(PdfToOfficeDocumentConverter obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer instead of
    // throwing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock stops two threads from both seeing a live handle and deleting the native object
    // twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          // The native object is freed only when this wrapper owns it; wrappers built with
          // cMemoryOwn false just drop the pointer.
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToOfficeDocumentConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed after the derived handle is cleared and before the memory pressure is
      // removed.
      base.Dispose(disposing);
      if (nativeSize > 0) {
          GC.RemoveMemoryPressure(nativeSize);
          // Setting this to zero means a repeated Dispose will not remove the pressure a second
          // time.
          nativeSize = 0;
      }
    }
  }

    public Stream GetResultAsStream()
    {
        // Results is read once and kept in a local so every check below uses the same list.
        var results = this.Results;
        // Returns null unless there is exactly one result whose first path is non-empty. For
        // example, a conversion that yields two results returns null, and the files on disk are
        // left in place.
        if (results == null || !(results.Count == 1 && !String.IsNullOrEmpty(results[0].Paths[0])))
            return null;

        // The whole file is loaded into memory first, so the returned stream stays valid after the
        // file is deleted below. A new MemoryStream starts at position 0.
        var source = File.ReadAllBytes(results[0].Paths[0]);
        var stream = new MemoryStream(source);

        // Every path of the single result is deleted, not only the one that was read, so the
        // caller owns the only copy of the output.
        foreach (var path in results[0].Paths)
        {
            // Setting the attributes to Normal clears read-only, which would otherwise make
            // File.Delete throw.
            File.SetAttributes(path, FileAttributes.Normal);
            File.Delete(path);
        }

        return stream;
    }

  public Plumbing.SelectedAreas SelectedAreas {
    set {
      SetSelectedAreas(value);
    } 
    get {
      return GetSelectedAreas();
    } 
  }

  private Plumbing.SelectedAreas GetSelectedAreas() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_GetSelectedAreas(swigCPtr);
    // A zero pointer maps to null. Otherwise the new wrapper is created with ownership set, so
    // disposing it frees the native copy.
    Plumbing.SelectedAreas ret = (cPtr == IntPtr.Zero) ? null : new Plumbing.SelectedAreas(cPtr, true);
    // The native side records an error instead of throwing across the boundary. The pending
    // exception is checked after the call and rethrown here, and the same check follows every
    // native call in this class.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw   DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetSelectedAreas(Plumbing.SelectedAreas value) {
    // A null value is passed as a zero handle through SelectedAreas.getCPtr.
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_SetSelectedAreas(swigCPtr, Plumbing.SelectedAreas.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string UserProperties {
    set {
      SetUserProperties(value);
    } 
    get {
      return GetUserProperties();
    } 
  }

  private string GetUserProperties() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_GetUserProperties(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetUserProperties(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_SetUserProperties(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string TextRecoveryLanguage {
    set {
      SetTextRecoveryLanguage(value);
    } 
    get {
      return GetTextRecoveryLanguage();
    } 
  }

  private string GetTextRecoveryLanguage() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_GetTextRecoveryLanguage(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetTextRecoveryLanguage(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_SetTextRecoveryLanguage(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Convert() {
    // Runs the conversion on the sources added through AddSourceFile, using whatever options are
    // set when this is called.
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_Convert(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void AddSourceFile(string fullpath) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void AddSourceFile(DordeRo.Plumbing.Document document) {
    // The document is passed by its native handle only; this wrapper takes no ownership of it.
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    // The native status arrives as an int and is cast to ConversionStatus, so the enum values must
    // match the native numbering.
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_ConvertTo(swigCPtr, fullpath, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static PdfToOfficeDocumentConverter DynamicCast(Converter value) {
    // The cast result is wrapped with ownership false, so disposing it never deletes the native
    // object, which stays owned by the wrapper of value.
    PdfToOfficeDocumentConverter ret = DordeRoNativePINVOKE.makePdfToOfficeDocumentConverter(DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_DynamicCast(Converter.getCPtr(value)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AutoRotate {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_AutoRotate_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_AutoRotate_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool TextRecoverySuspects {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoverySuspects_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoverySuspects_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Plumbing.TextRecovery TextRecoveryType {
    set {
      // The enum crosses to native code as its int value, so its members must keep the native
      // numbering. The same holds for the enum setters below.
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Any int the native side returns is cast to the enum unchecked, so a value with no named
      // member is kept as it is.
      Plumbing.TextRecovery ret = (Plumbing.TextRecovery)DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Plumbing.TextRecoveryNSE TextRecoveryNseType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryNseType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      Plumbing.TextRecoveryNSE ret = (Plumbing.TextRecoveryNSE)DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryNseType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Plumbing.TextRecoveryEngine TextRecoveryEngine {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryEngine_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      Plumbing.TextRecoveryEngine ret = (Plumbing.TextRecoveryEngine)DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryEngine_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Plumbing.TextRecoveryEngineNse TextRecoveryEngineNse {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryEngineNse_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      Plumbing.TextRecoveryEngineNse ret = (Plumbing.TextRecoveryEngineNse)DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryEngineNse_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Plumbing.TextRecoveryAutomaticGNse TextRecoveryAutomaticGNse {
    set {
      // As with the other enum setters, the value is sent as an int with no managed range check.
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryAutomaticGNse_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // As with the other enum getters, the int from native code is cast directly to the enum
      // type.
      Plumbing.TextRecoveryAutomaticGNse ret = (Plumbing.TextRecoveryAutomaticGNse)DordeRoNativePINVOKE.DordeRo_Converters_PdfToOfficeDocumentConverter_TextRecoveryAutomaticGNse_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
