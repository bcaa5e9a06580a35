/*
 * Wraps a native PDF-to-PDF/A converter object behind a managed class. Subclasses can override its
 * virtual steps, and the native side calls those overrides back. Every wrapper call goes to a
 * native entry point through swigCPtr, then checks SWIGPendingException and rethrows any error the
 * native side recorded. Calls that can change the native object's size measure it again and update
 * the GC memory pressure. The public constructor connects callback delegates only for the methods
 * the runtime type overrides. Dispose releases the native object only when this wrapper owns it.
 */
namespace DordeRo.Converters {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed converter whose state lives in the native object behind swigCPtr. Subclassing it and
/// overriding the protected virtuals changes what the native conversion pipeline runs.
/// </summary>
public class PdfToPdfAConverterBase : Converter {
  /// <summary>
  /// The base class gets the upcast pointer with calcMemSize false, so the memory size is measured
  /// and added as pressure only here, once. Base ownership is fixed to true, while
  /// swigCMemOwnDerived takes the caller's cMemoryOwn.
  /// </summary>
  internal PdfToPdfAConverterBase(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // A zero pointer means there is no native object, so nothing is measured. nativeSize stays 0
    // and Dispose will not remove any pressure.
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        // The measured size is kept in nativeSize so that Dispose and the re-measuring methods
        // remove exactly the amount added. For example, if GetMemorySize returns 4096, 4096 bytes
        // of pressure are added and recorded.
        if ((nativeSize = GetMemorySize()) > 0) {
          System.GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// Gives native calls a zero handle for a null wrapper, so passing null never dereferences a
  /// missing object.
  /// </summary>
  internal static HandleRef getCPtr(PdfToPdfAConverterBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose path. Dispose suppresses finalization, so an explicitly
  /// disposed object is not finalized again.
  /// </summary>
  ~PdfToPdfAConverterBase() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock on this instance, so a finalizer and an explicit Dispose cannot both release
  /// the native object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the native delete. A second Dispose then finds the
        // handle zero and the flag false, and deletes nothing.
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToPdfAConverterBase(swigCPtr);
        }
        // The handle is zeroed even when this wrapper does not own the object. Later native calls
        // through this instance then get a zero pointer instead of a pointer to an object someone
        // else may free.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base wrapper is disposed after this class drops its handle, so both levels release
      // their references.
      base.Dispose();
      // Removes exactly the pressure that was last added, then resets nativeSize to 0 so a
      // repeated Dispose removes nothing. For example, 4096 added means 4096 removed, once.
      if (nativeSize > 0) {
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates a fresh native converter that this wrapper owns, with memory measured. Only this
  /// constructor connects the override callbacks; wrappers built by the internal constructor do
  /// not.
  /// </summary>
  public PdfToPdfAConverterBase() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToPdfAConverterBase(), true, true) {
    // A native construction error is thrown before callbacks are connected, so a failed object
    // never gets delegates wired to it.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Must run after the native object exists, because it hands delegates to that object through
    // swigCPtr.
    SwigDirectorConnect();
  }

  /// <summary>
  /// Reads and writes go straight to native state with no managed cache, so every access is a
  /// native call that can throw.
  /// </summary>
  public string OcrLanguage {
    get {
      return GetOcrLanguage();
    } 
    set {
      SetOcrLanguage(value);
    } 
  }

  private string GetOcrLanguage() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_GetOcrLanguage(swigCPtr);
    // The native side records errors instead of throwing across the boundary. This check turns a
    // recorded error into a managed exception after the call returns.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetOcrLanguage(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_SetOcrLanguage(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stored natively separately from LogPath; each property has its own pair of entry points.
  /// </summary>
  public string ExportLogPath {
    get {
      return GetExportLogPath();
    } 
    set {
      SetExportLogPath(value);
    } 
  }

  private string GetExportLogPath() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_GetExportLogPath(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetExportLogPath(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_SetExportLogPath(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public string ReportLanguage {
    get {
      return GetReportLanguage();
    } 
    set {
      SetReportLanguage(value);
    } 
  }

  private string GetReportLanguage() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_GetReportLanguage(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetReportLanguage(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_SetReportLanguage(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read-only. Each read builds a new wrapper around the pointer the native side returns, so two
  /// reads give two distinct managed objects.
  /// </summary>
  public DordeRo.Pdf.Reports.PdfAReport Report {
    get {
      return GetReport();
    }
  }

  private DordeRo.Pdf.Reports.PdfAReport GetReport() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_GetReport(swigCPtr);
    // A zero pointer becomes null, so callers must check for null. A non-zero pointer is wrapped
    // with ownership true, so disposing this wrapper deletes that native report.
    DordeRo.Pdf.Reports.PdfAReport ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Pdf.Reports.PdfAReport(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The getter wraps each returned native pointer anew. The setter passes the watermark's handle,
  /// or a zero handle for null through getCPtr, and then re-measures memory.
  /// </summary>
  public DordeRo.Converters.Plumbing.TextWatermark TextWatermark {
    get {
      return GetTextWatermark();
    } 
    set {
      SetTextWatermark(value);
    } 
  }

  private DordeRo.Converters.Plumbing.TextWatermark GetTextWatermark() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_GetTextWatermark(swigCPtr);
    // Same rule as Report: zero gives null, and otherwise a new owning wrapper is returned on
    // every read.
    DordeRo.Converters.Plumbing.TextWatermark ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Converters.Plumbing.TextWatermark(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetTextWatermark(DordeRo.Converters.Plumbing.TextWatermark value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_SetTextWatermark(swigCPtr, DordeRo.Converters.Plumbing.TextWatermark.getCPtr(value));
    // Setting a watermark can change the native object's size. The old pressure is removed and the
    // new size added, so the GC tracks the current size. For example, 4096 then 6144 means remove
    // 4096 and add 6144.
    if (nativeSize > 0) {
      System.GC.RemoveMemoryPressure(nativeSize);
    }
    // If the new size is 0 or negative, nativeSize keeps that value and no pressure is added.
    // Dispose's check for a value above 0 then also skips removal.
    if ((nativeSize = GetMemorySize()) > 0) {
      System.GC.AddMemoryPressure(nativeSize);
    }
    // The pending-error check comes after the memory update, so the pressure is brought up to date
    // even when the native call failed.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Backed by its own native entry points, separate from ExportLogPath.
  /// </summary>
  public string LogPath {
    set {
      SetLogPath(value);
    } 
    get {
      return GetLogPath();
    } 
  }

  private void SetLogPath(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_SetLogPath(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private string GetLogPath() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_GetLogPath(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runs validation on the native object and then re-measures memory the same way as
  /// SetTextWatermark, because validation can grow the native object.
  /// </summary>
  public void Validate() {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_Validate(swigCPtr);
    if (nativeSize > 0) {
      System.GC.RemoveMemoryPressure(nativeSize);
    }
    if ((nativeSize = GetMemorySize()) > 0) {
      System.GC.AddMemoryPressure(nativeSize);
    }
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike Validate and Convert, this leaves nativeSize and the memory pressure unchanged.
  /// </summary>
  public void Verify() {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_Verify(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the explicit entry point when the runtime type overrides Convert. In that case a delegate
  /// is connected, and the ordinary virtual entry would call back into the managed override. A
  /// base.Convert() call from inside an override would then loop instead of running the native base
  /// implementation.
  /// </summary>
  public override void Convert() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_ConvertSwigExplicitPdfToPdfAConverterBase(swigCPtr);
    else
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_Convert(swigCPtr);
    // Conversion can change the native object's size, so pressure is replaced with a fresh
    // measurement, as in Validate.
    if (nativeSize > 0) {
      System.GC.RemoveMemoryPressure(nativeSize);
    }
    if ((nativeSize = GetMemorySize()) > 0) {
      System.GC.AddMemoryPressure(nativeSize);
    }
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same explicit-versus-virtual choice as Convert, keyed on the string overload's signature in
  /// swigMethodTypes1.
  /// </summary>
  public override void AddSourceFile(string fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_AddSourceFileSwigExplicitPdfToPdfAConverterBase__SWIG_0(swigCPtr, fullpath);
    else
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the document's native handle, or a zero handle for null. The choice of entry point is
  /// keyed on the Document overload's signature in swigMethodTypes2.
  /// </summary>
  public override void AddSourceFile(DordeRo.Plumbing.Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_AddSourceFileSwigExplicitPdfToPdfAConverterBase__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    else
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    // The native result comes back as an int and is cast to ConversionStatus. Values outside the
    // enum's members still cast without an error.
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)(SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_ConvertToSwigExplicitPdfToPdfAConverterBase(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_ConvertTo(swigCPtr, fullpath, overwrite));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An overridable step. When a subclass overrides it, native calls reach the override through
  /// SwigDirectorClose.
  /// </summary>
  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_CloseSwigExplicitPdfToPdfAConverterBase(swigCPtr);
    else
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overridable like Close. The native side asks for this string through
  /// SwigDirectorGetSourceFileExtension.
  /// </summary>
  protected virtual string GetSourceFileExtension() {
    string ret = (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_GetSourceFileExtensionSwigExplicitPdfToPdfAConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_GetSourceFileExtension(swigCPtr));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual string GetOutputFileExtension() {
    string ret = (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_GetOutputFileExtensionSwigExplicitPdfToPdfAConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_GetOutputFileExtension(swigCPtr));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The source file is passed by handle. The result pointer is wrapped by makeIConversionResult
  /// with ownership false, so disposing the returned wrapper does not delete the native result.
  /// </summary>
  protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(DordeRo.Converters.Converter.SourceFile sourceFile) {
    global::System.IntPtr cPtr = SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_DoConversionSwigExplicitPdfToPdfAConverterBase(swigCPtr, DordeRo.Converters.Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_DoConversion(swigCPtr, DordeRo.Converters.Converter.SourceFile.getCPtr(sourceFile));
    DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(cPtr, false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is passed as its int value, and the native side does the mapping, so the result need
  /// not equal the enum's own number.
  /// </summary>
  public static int ValidatorModeToInt(DordeRo.Plumbing.ValidationMode mode) {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_ValidatorModeToInt((int)mode);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reverse mapping of ValidatorModeToInt. The native int is cast back to ValidationMode
  /// without a range check on the managed side.
  /// </summary>
  public static DordeRo.Plumbing.ValidationMode IntToValidatorMode(int value) {
    DordeRo.Plumbing.ValidationMode ret = (DordeRo.Plumbing.ValidationMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_IntToValidatorMode(value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overridable size calculation. When a subclass overrides it, the native side calls the override
  /// through SwigDirectorCalcMemorySize.
  /// </summary>
  protected virtual int CalcMemorySize() {
    int ret = (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_CalcMemorySizeSwigExplicitPdfToPdfAConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_CalcMemorySize(swigCPtr));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Checks natively whether a Converter is really this type. It does not check
  /// SWIGPendingException, unlike the other calls here.
  /// </summary>
  internal static PdfToPdfAConverterBase DynamicCast(Converter value) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_DynamicCast(DordeRo.Converters.Converter.getCPtr(value));
    // A failed cast gives zero and so null. Otherwise a new wrapper with ownership true is built,
    // without connecting override callbacks.
    PdfToPdfAConverterBase ret = (cPtr == IntPtr.Zero) ? null : new PdfToPdfAConverterBase(cPtr, true, true);
    return ret;
  }

  /// <summary>
  /// Callback signatures for the native side, one per overridable method, using the Cdecl
  /// convention. The index n matches swigMethodTypesn, swigDelegaten and the argument order of
  /// director_connect.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfAConverterBase_0();
  /// <summary>
  /// String arguments from native code are converted by StringMarshaler rather than by default
  /// marshaling.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfAConverterBase_1([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfAConverterBase_2(IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToPdfAConverterBase_3([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfAConverterBase_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))]
  internal delegate string SwigDelegatePdfToPdfAConverterBase_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))]
  internal delegate string SwigDelegatePdfToPdfAConverterBase_6();
  /// <summary>
  /// Takes and returns raw pointers. Wrapping and unwrapping happen in SwigDirectorDoConversion.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToPdfAConverterBase_7(IntPtr sourceFile);
  /// <summary>
  /// The native side passes event argument objects by pointer. SwigDirectorFireProgress wraps them
  /// without taking ownership.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfAConverterBase_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfAConverterBase_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToPdfAConverterBase_10();

  /// <summary>
  /// A raw pointer slot stored on the native object. The wrapper neither allocates nor frees what
  /// it points to.
  /// </summary>
  public IntPtr CustomData { get { var ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_CustomData_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; }  set { DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_CustomData_set(swigCPtr, value); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); }  }
  public bool OcrAlways { get { var ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_OcrAlways_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; }  set { DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_OcrAlways_set(swigCPtr, value); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); }  }
  public bool VerifyOnly { get { var ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_VerifyOnly_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; }  set { DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_VerifyOnly_set(swigCPtr, value); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); }  }
  public bool ValidateOnly { get { var ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_ValidateOnly_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; }  set { DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_ValidateOnly_set(swigCPtr, value); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); }  }
  public bool ShowWarnings { get { var ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_ShowWarnings_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; }  set { DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_ShowWarnings_set(swigCPtr, value); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); }  }
  public bool OcrAutoRotate { get { var ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_OcrAutoRotate_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; }  set { DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_OcrAutoRotate_set(swigCPtr, value); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); }  }
  /// <summary>
  /// Enum-valued options cross the boundary as ints. The getter casts back with no range check, and
  /// the setter sends (int)value.
  /// </summary>
  public DordeRo.Converters.Plumbing.OcrType OcrType { get { DordeRo.Converters.Plumbing.OcrType ret = (DordeRo.Converters.Plumbing.OcrType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_OcrType_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; }  set { DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_OcrType_set(swigCPtr, (int)value); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); }  }
  public DordeRo.Converters.Plumbing.TextRecoveryEngine OcrEngine { get { DordeRo.Converters.Plumbing.TextRecoveryEngine ret = (DordeRo.Converters.Plumbing.TextRecoveryEngine)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_OcrEngine_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; }  set { DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_OcrEngine_set(swigCPtr, (int)value); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); }  }
  public DordeRo.Plumbing.ValidationMode ValidationMode { get { DordeRo.Plumbing.ValidationMode ret = (DordeRo.Plumbing.ValidationMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_ValidationMode_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; }  set { DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_ValidationMode_set(swigCPtr, (int)value); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); }  }
  public DordeRo.Imaging.Plumbing.ImageCompression OcrImageCompression { get { DordeRo.Imaging.Plumbing.ImageCompression ret = (DordeRo.Imaging.Plumbing.ImageCompression)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_OcrImageCompression_get(swigCPtr); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); return ret; }  set { DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_OcrImageCompression_set(swigCPtr, (int)value); if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve(); }  }

  /// <summary>
  /// Builds a delegate only for each method the runtime type overrides; the rest stay null. All 11
  /// slots go to director_connect in index order, so the native side can tell overridden methods
  /// from base ones.
  /// </summary>
  private void SwigDirectorConnect() {
    // The delegates are stored in fields so they stay reachable as long as this wrapper does. The
    // native side keeps function pointers to them, and a collected delegate would leave those
    // pointers invalid.
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToPdfAConverterBase_0(SwigDirectorConvert);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToPdfAConverterBase_1(SwigDirectorAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToPdfAConverterBase_2(SwigDirectorAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToPdfAConverterBase_3(SwigDirectorConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToPdfAConverterBase_4(SwigDirectorClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToPdfAConverterBase_5(SwigDirectorGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToPdfAConverterBase_6(SwigDirectorGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToPdfAConverterBase_7(SwigDirectorDoConversion);
    // FireProgress and FireWarning have no managed wrapper in this class. Their callbacks forward
    // to OnProgress and OnWarning.
    if (SwigDerivedClassHasMethod("FireProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToPdfAConverterBase_8(SwigDirectorFireProgress);
    if (SwigDerivedClassHasMethod("FireWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToPdfAConverterBase_9(SwigDirectorFireWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToPdfAConverterBase_10(SwigDirectorCalcMemorySize);
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfAConverterBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  /// <summary>
  /// Tells whether the runtime type declares its own version of a method with exactly the given
  /// parameter types. The search covers public and non-public instance methods.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false for the type itself. A method declared here therefore gives false, and
    // only an override in a derived class gives true. For example, if MyConverter overrides
    // Convert, the declaring type is MyConverter, so the result is true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToPdfAConverterBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Entry point for native code. It calls the virtual Convert, which dispatches to the subclass
  /// override.
  /// </summary>
  private void SwigDirectorConvert() {
    Convert();
  }

  /// <summary>
  /// The native string was already converted by StringMarshaler before this runs.
  /// </summary>
  private void SwigDirectorAddSourceFile__SWIG_0([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))] string fullpath) {
    AddSourceFile(fullpath);
  }

  /// <summary>
  /// Wraps the native document with ownership false, so the temporary managed wrapper never deletes
  /// an object the native caller still owns.
  /// </summary>
  private void SwigDirectorAddSourceFile__SWIG_1(IntPtr document) {
    AddSourceFile(new DordeRo.Plumbing.Document(document, false, true));
  }

  /// <summary>
  /// The managed enum result is returned as an int, the form the native side expects.
  /// </summary>
  private int SwigDirectorConvertTo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))] string fullpath, bool overwrite) {
    return (int)ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorClose() {
    Close();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))]
  private string SwigDirectorGetSourceFileExtension() {
    return GetSourceFileExtension();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.StringMarshaler))]
  private string SwigDirectorGetOutputFileExtension() {
    return GetOutputFileExtension();
  }

  /// <summary>
  /// Wraps the native source file without taking ownership, runs the override, and returns only the
  /// raw handle of its result to native code.
  /// </summary>
  private IntPtr SwigDirectorDoConversion(IntPtr sourceFile) {
    return DordeRo.Converters.Plumbing.IConversionResult.getCPtr(DoConversion(new DordeRo.Converters.Converter.SourceFile(sourceFile, false, true))).Handle;
  }

  /// <summary>
  /// The event arguments are wrapped with ownership false, so the native side keeps control of
  /// their lifetime.
  /// </summary>
  private void SwigDirectorFireProgress(IntPtr args) {
    OnProgress(new ProgressEventArgs(args, false));
  }

  private void SwigDirectorFireWarning(IntPtr args) {
    OnWarning(new WarningEventArgs(args, false));
  }

  /// <summary>
  /// Returns the override's size to the native side as a plain int.
  /// </summary>
  private int SwigDirectorCalcMemorySize() {
    return CalcMemorySize();
  }

  /// <summary>
  /// Exact parameter lists used by SwigDerivedClassHasMethod. An override with a different
  /// signature does not match and stays unconnected.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(DordeRo.Plumbing.Document) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(bool) };
  private static Type[] swigMethodTypes4 = new Type[] { };
  private static Type[] swigMethodTypes5 = new Type[] { };
  private static Type[] swigMethodTypes6 = new Type[] { };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(DordeRo.Converters.Converter.SourceFile) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(ProgressEventArgs) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(WarningEventArgs) };
  private static Type[] swigMethodTypes10 = new Type[] { };
  /// <summary>
  /// Whether this wrapper must delete the native object. It is cleared inside Dispose before the
  /// delete, so the delete runs at most once.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Pointer to the native object, used by every call. It is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Bytes of GC memory pressure currently added for this object. Only values above 0 are ever
  /// removed.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Kept alive by this field while native code may call it. It is null unless the runtime type
  /// overrides Convert.
  /// </summary>
  private global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_0 swigDelegate0;
  private global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_1 swigDelegate1;
  private global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_2 swigDelegate2;
  private global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_3 swigDelegate3;
  private global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_4 swigDelegate4;
  private global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_5 swigDelegate5;
  private global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_6 swigDelegate6;
  private global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_7 swigDelegate7;
  private global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_8 swigDelegate8;
  private global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_9 swigDelegate9;
  private global::DordeRo.Converters.PdfToPdfAConverterBase.SwigDelegatePdfToPdfAConverterBase_10 swigDelegate10;
}

}
