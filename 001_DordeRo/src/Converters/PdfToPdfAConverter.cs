/*
 * Wraps a native PDF/A conversion object so managed code can configure it, run conversions,
 * validate and read the resulting report. Every call passes the native handle in swigCPtr and then
 * checks a pending-exception flag, so a native failure comes back as a managed exception after the
 * call returns. Virtual methods choose one of two native entry points per call, by using
 * reflection to check whether the runtime type overrides them. The public constructor registers
 * one delegate for each overridden method, which lets native code call back into managed
 * overrides. Dispose releases the native object only when this wrapper owns it, and removes the
 * memory pressure the constructor added.
 */
namespace DordeRo.Converters {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Converter for converting PDF documents to PDF/A.
/// </summary>
public class PdfToPdfAConverter : Converter {
  /// <summary>
  /// Native handle for this object. Methods pass it on every native call, and Dispose sets it to
  /// zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object. Dispose clears it before deleting,
  /// so a second Dispose does not delete again.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Byte count reported to the garbage collector. It stays 0 when no pressure was added, and
  /// Dispose uses it to remove exactly the amount that was added.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base class gets the upcast pointer with fixed flags, while ownership of the derived object
  /// is tracked separately in swigCMemOwnDerived. When calcMemSize is true and the handle is
  /// non-zero, a positive GetMemorySize result such as 4096 is passed to AddMemoryPressure(4096).
  /// Zero or negative sizes add nothing.
  /// </summary>
  internal PdfToPdfAConverter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(System.IntPtr.Zero != cPtr)
    {
      if (calcMemSize)
      {
      if((nativeSize = GetMemorySize()) > 0)
      {
	System.GC.AddMemoryPressure(nativeSize);
      }
      }
    }
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer rather than
  /// failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(PdfToPdfAConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serialises concurrent Dispose calls on the same wrapper.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The native delete runs only for owned objects. A non-owning wrapper just drops its
        // handle.
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToPdfAConverter(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned it, so later calls pass a null
        // pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      // This mirrors the constructor. With nativeSize 4096, RemoveMemoryPressure(4096) runs once,
      // and the reset to 0 makes any repeated Dispose skip this step.
      if (nativeSize > 0)
      {
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates an owned native object and has its memory size measured.
  /// </summary>
  public PdfToPdfAConverter() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToPdfAConverter(), true, true) {
    // The pending-exception check runs before SwigDirectorConnect, so callbacks are never
    // registered on a native object whose construction failed.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Must run after the handle is set, because director_connect passes swigCPtr to native code.
    SwigDirectorConnect();
  }

  /// <summary>
  /// Reads and writes go through the private Get/Set pair further down, each of which makes a
  /// single native call.
  /// </summary>
  public string OcrLanguage {
    set {
      SetOcrLanguage(value);
    } 
    get {
      return GetOcrLanguage();
    } 
  }

  public string ExportLogPath {
    set {
      SetExportLogPath(value);
    } 
    get {
      return GetExportLogPath();
    } 
  }

  public string ReportLanguage {
    set {
      SetReportLanguage(value);
    } 
    get {
      return GetReportLanguage();
    } 
  }

  /// <summary>
  /// Read-only. Every read calls GetReport, which builds a fresh wrapper.
  /// </summary>
  public DordeRo.Pdf.Reports.PdfAReport Report {
    get {
      return GetReport();
    } 
  }

  /// <summary>
  /// The setter passes the watermark's handle, and a null value arrives natively as a zero pointer.
  /// </summary>
  public DordeRo.Converters.Plumbing.TextWatermark TextWatermark {
    set {
      SetTextWatermark(value);
    } 
    get {
      return GetTextWatermark();
    } 
  }

  public string LogPath {
    set {
      SetLogPath(value);
    } 
    get {
      return GetLogPath();
    } 
  }

  public override void Convert() {
    // If the runtime type declares its own Convert, the explicit native entry is called. Otherwise
    // the plain entry is used. The same pattern repeats in the other virtual methods below.
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_ConvertSwigExplicitPdfToPdfAConverter(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_Convert(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Validates without a mode argument. The overload below sends the mode as its integer value.
  /// </summary>
  public void Validate() {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_Validate__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Validate(DordeRo.Plumbing.ValidationMode mode) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_Validate__SWIG_1(swigCPtr, (int)mode);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Verify() {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_Verify(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The override test uses swigMethodTypes1 ({string}), so it stays separate from the Document
  /// overload, which uses swigMethodTypes2.
  /// </summary>
  public override void AddSourceFile(string fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_AddSourceFileSwigExplicitPdfToPdfAConverter__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The document's handle comes from Document.getCPtr, so a null document is sent as a zero
  /// pointer.
  /// </summary>
  public override void AddSourceFile(DordeRo.Plumbing.Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_AddSourceFileSwigExplicitPdfToPdfAConverter__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result is an int, cast to ConversionStatus without a range check. An unknown number
  /// becomes an enum value that has no name.
  /// </summary>
  public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    int ret = SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_ConvertToSwigExplicitPdfToPdfAConverter(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_ConvertTo(swigCPtr, fullpath, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (DordeRo.Converters.Plumbing.ConversionStatus)ret;
  }

  /// <summary>
  /// Protected virtual. A subclass override is reached from native code through swigDelegate4,
  /// which SwigDirectorConnect sets up.
  /// </summary>
  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_CloseSwigExplicitPdfToPdfAConverter(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// When a subclass overrides this, its string goes back to native code through
  /// TempStringMarshaler.
  /// </summary>
  protected virtual string GetSourceFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_GetSourceFileExtensionSwigExplicitPdfToPdfAConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_GetSourceFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual string GetOutputFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_GetOutputFileExtensionSwigExplicitPdfToPdfAConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_GetOutputFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(SourceFile sourceFile) {
    // The returned native pointer is turned into a managed IConversionResult by
    // makeIConversionResult, and the chosen entry point depends on whether DoConversion is
    // overridden.
    DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_DoConversionSwigExplicitPdfToPdfAConverter(swigCPtr, SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_DoConversion(swigCPtr, SourceFile.getCPtr(sourceFile)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private string GetOcrLanguage() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_GetOcrLanguage(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetOcrLanguage(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_SetOcrLanguage(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private string GetExportLogPath() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_GetExportLogPath(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetExportLogPath(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_SetExportLogPath(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private string GetReportLanguage() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_GetReportLanguage(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetReportLanguage(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_SetReportLanguage(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private DordeRo.Pdf.Reports.PdfAReport GetReport() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_GetReport(swigCPtr);
    // A zero pointer gives null. Otherwise a new PdfAReport wrapper is created on each call, so
    // two reads return two distinct managed objects.
    DordeRo.Pdf.Reports.PdfAReport ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Pdf.Reports.PdfAReport(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same null-or-new-wrapper rule as GetReport.
  /// </summary>
  private DordeRo.Converters.Plumbing.TextWatermark GetTextWatermark() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_GetTextWatermark(swigCPtr);
    DordeRo.Converters.Plumbing.TextWatermark ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Converters.Plumbing.TextWatermark(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the handle is passed, so the native side gets the watermark's native object.
  /// </summary>
  private void SetTextWatermark(DordeRo.Converters.Plumbing.TextWatermark value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_SetTextWatermark(swigCPtr, DordeRo.Converters.Plumbing.TextWatermark.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private string GetLogPath() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_GetLogPath(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetLogPath(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_SetLogPath(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The conversion is done natively. The enum is cast to int going in, and the result is returned
  /// as a raw int.
  /// </summary>
  internal static int ValidatorModeToInt(DordeRo.Plumbing.ValidationMode mode) {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_ValidatorModeToInt((int)mode);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reverse mapping, also native, with the returned int cast to ValidationMode without
  /// checking it.
  /// </summary>
  internal static DordeRo.Plumbing.ValidationMode IntToValidatorMode(int value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_IntToValidatorMode(value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (DordeRo.Plumbing.ValidationMode)ret;
  }

  /// <summary>
  /// Parameter type lists for the reflection override checks. Index N matches delegate N and the
  /// Nth argument to director_connect, so changing a virtual signature means updating its array
  /// too. Empty arrays stand for parameterless methods.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(DordeRo.Plumbing.Document) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(bool) };
  private static Type[] swigMethodTypes4 = new Type[] {  };
  private static Type[] swigMethodTypes5 = new Type[] {  };
  private static Type[] swigMethodTypes6 = new Type[] {  };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(SourceFile) };
  /// <summary>
  /// OnProgress and OnWarning are looked up with these types, but SwigDerivedClassHasMethod always
  /// treats them as overridden.
  /// </summary>
  private static Type[] swigMethodTypes8 = new Type[] { typeof(ProgressEventArgs) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(WarningEventArgs) };
  private static Type[] swigMethodTypes10 = new Type[] {  };

  /// <summary>
  /// Every callback delegate uses the Cdecl convention so native code can call it through a
  /// function pointer.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfAConverter_0();
  /// <summary>
  /// The incoming path string is marshalled with ConstStringMarshaler, the same as the matching
  /// director method parameter.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfAConverter_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfAConverter_2(IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToPdfAConverter_3([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfAConverter_4();
  /// <summary>
  /// Returned strings go out through TempStringMarshaler, and the director methods carry the same
  /// attribute.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToPdfAConverter_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToPdfAConverter_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToPdfAConverter_7(IntPtr sourceFile);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfAConverter_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfAConverter_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToPdfAConverter_10();

  /// <summary>
  /// The delegates are held in instance fields, which keeps them alive as long as this wrapper. A
  /// delegate with no managed reference could be collected while native code still holds its
  /// function pointer.
  /// </summary>
  private SwigDelegatePdfToPdfAConverter_0 swigDelegate0;
  private SwigDelegatePdfToPdfAConverter_1 swigDelegate1;
  private SwigDelegatePdfToPdfAConverter_2 swigDelegate2;
  private SwigDelegatePdfToPdfAConverter_3 swigDelegate3;
  private SwigDelegatePdfToPdfAConverter_4 swigDelegate4;
  private SwigDelegatePdfToPdfAConverter_5 swigDelegate5;
  private SwigDelegatePdfToPdfAConverter_6 swigDelegate6;
  private SwigDelegatePdfToPdfAConverter_7 swigDelegate7;
  private SwigDelegatePdfToPdfAConverter_8 swigDelegate8;
  private SwigDelegatePdfToPdfAConverter_9 swigDelegate9;
  private SwigDelegatePdfToPdfAConverter_10 swigDelegate10;

  /// <summary>
  /// Creates a delegate only for methods the runtime type overrides and passes null for the rest.
  /// For example, a subclass overriding only Close gets swigDelegate4 plus swigDelegate8 and
  /// swigDelegate9, because those two are always treated as overridden.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToPdfAConverter_0(SwigDirectorMethodConvert);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToPdfAConverter_1(SwigDirectorMethodAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToPdfAConverter_2(SwigDirectorMethodAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToPdfAConverter_3(SwigDirectorMethodConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToPdfAConverter_4(SwigDirectorMethodClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToPdfAConverter_5(SwigDirectorMethodGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToPdfAConverter_6(SwigDirectorMethodGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToPdfAConverter_7(SwigDirectorMethodDoConversion);
    if (SwigDerivedClassHasMethod("OnProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToPdfAConverter_8(SwigDirectorMethodOnProgress);
    if (SwigDerivedClassHasMethod("OnWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToPdfAConverter_9(SwigDirectorMethodOnWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToPdfAConverter_10(SwigDirectorMethodCalcMemorySize);
    // All eleven slots are passed in index order, matching the delegate types 0 through 10.
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  /// <summary>
  /// Reports whether a subclass of this class declares the named method with exactly these
  /// parameter types.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The search covers public and non-public instance methods, so protected virtual ones such as
    // Close and DoConversion are found too.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false for PdfToPdfAConverter itself and for its base types. It is true only
    // when a derived class such as MyConverter declares the method.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToPdfAConverter));
    // These two names count as overridden on every instance, so their delegates are always
    // registered.
    if ((methodName == "OnProgress" || methodName == "OnWarning"))
        hasDerivedMethod = true;
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code calls this to reach the managed Convert, which then dispatches virtually to the
  /// subclass override.
  /// </summary>
  private void SwigDirectorMethodConvert() {
      Convert();
  }

  private void SwigDirectorMethodAddSourceFile__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath) {
      AddSourceFile(fullpath);
  }

  /// <summary>
  /// A zero pointer becomes null. Otherwise the native document is wrapped before AddSourceFile is
  /// called.
  /// </summary>
  private void SwigDirectorMethodAddSourceFile__SWIG_1(IntPtr document) {
      AddSourceFile(document == System.IntPtr.Zero ? null : new DordeRo.Plumbing.Document(document, true, true));
  }

  /// <summary>
  /// The status enum is cast back to int for the native caller.
  /// </summary>
  private int SwigDirectorMethodConvertTo([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite) {
      return (int)ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorMethodClose() {
      Close();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetSourceFileExtension() {
      return GetSourceFileExtension();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetOutputFileExtension() {
      return GetOutputFileExtension();
  }

  /// <summary>
  /// Runs a managed DoConversion override on behalf of native code and returns a raw pointer to the
  /// result.
  /// </summary>
  private IntPtr SwigDirectorMethodDoConversion(IntPtr sourceFile) {
    // Wraps the native source file for the duration of this callback only.
    SourceFile tempInObjsourceFile = new SourceFile(sourceFile, true, true);
    try {
      return new Func<global::System.IntPtr>(() => {
          DordeRo.Converters.Plumbing.IConversionResult ret = DoConversion(tempInObjsourceFile);
          // The native handle is detached from the result before the wrapper is disposed, so only
          // the returned pointer still refers to the native result.
          global::System.IntPtr sRetVal = ret.DetachNativeHandle();
          // Disposes the managed wrapper after its handle has been detached.
          ret.Dispose();
          return sRetVal;
      })();
    }
    finally {
      // Runs even if DoConversion throws, so the temporary SourceFile wrapper is always disposed.
      tempInObjsourceFile.Dispose();
    }
  }

  /// <summary>
  /// A zero args pointer reaches OnProgress as null, and any other value is wrapped first.
  /// </summary>
  private void SwigDirectorMethodOnProgress(IntPtr args) {
      OnProgress(args == System.IntPtr.Zero ? null : new ProgressEventArgs(args, true));
  }

  /// <summary>
  /// Follows the same null-or-wrap rule for warnings.
  /// </summary>
  private void SwigDirectorMethodOnWarning(IntPtr args) {
      OnWarning(args == System.IntPtr.Zero ? null : new WarningEventArgs(args, true));
  }

  /// <summary>
  /// Passes a CalcMemorySize override's result to native code through swigDelegate10.
  /// </summary>
  private int SwigDirectorMethodCalcMemorySize() {
      return CalcMemorySize();
  }

  /// <summary>
  /// Uses the same dispatch as the other virtuals, with swigMethodTypes10 as the empty parameter
  /// list.
  /// </summary>
  protected virtual int CalcMemorySize() {
    int ret = SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_CalcMemorySizeSwigExplicitPdfToPdfAConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_CalcMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code to cast the given converter, and a null input is sent as a zero pointer.
  /// </summary>
  internal static PdfToPdfAConverter DynamicCast(Converter value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_DynamicCast(Converter.getCPtr(value));
    // A zero pointer means the cast failed and gives null. Otherwise the new wrapper owns the
    // native object, deletes it on Dispose and adds memory pressure.
    PdfToPdfAConverter ret = (cPtr == IntPtr.Zero) ? null : new PdfToPdfAConverter(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This property and the ones after it call native get/set accessors directly instead of private
  /// helper methods.
  /// </summary>
  public bool OcrAlways {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_OcrAlways_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_OcrAlways_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool ShowWarnings {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_ShowWarnings_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_ShowWarnings_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool OcrAutoRotate {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_OcrAutoRotate_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_OcrAutoRotate_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Enum values cross as ints in both directions, with no range check.
  /// </summary>
  public DordeRo.Converters.Plumbing.OcrType OcrType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_OcrType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_OcrType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.OcrType)ret;
    } 
  }

  public DordeRo.Converters.Plumbing.TextRecoveryEngine OcrEngine {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_OcrEngine_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_OcrEngine_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.TextRecoveryEngine)ret;
    } 
  }

  /// <summary>
  /// The mode is stored natively as its integer value, and each read casts it back to
  /// ValidationMode.
  /// </summary>
  public DordeRo.Plumbing.ValidationMode ValidationMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_ValidationMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_ValidationMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Plumbing.ValidationMode)ret;
    } 
  }

  /// <summary>
  /// Follows the same int-based enum mapping as OcrType and ValidationMode.
  /// </summary>
  public DordeRo.Imaging.Plumbing.ImageCompression OcrImageCompression {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_OcrImageCompression_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverter_OcrImageCompression_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Imaging.Plumbing.ImageCompression)ret;
    } 
  }

}

}
