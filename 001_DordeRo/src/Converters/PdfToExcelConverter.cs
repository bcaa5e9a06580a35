/*
 * Wraps a native PDF-to-spreadsheet converter object in a managed class. Its methods, settings and
 * static conversions go through DordeRoNativePINVOKE entry points, passing the native handle held
 * in swigCPtr. After each native call, any pending exception recorded during that call is rethrown
 * in managed code. The public constructor creates and owns the native object, then connects
 * director callbacks so native code can call C# overrides of the virtual methods and the
 * OnProgress and OnWarning callbacks. A reflection check finds overrides and picks each wrapper's
 * native entry, and Dispose frees the owned native object and undoes the memory pressure
 * registered at construction.
 */
namespace DordeRo.Converters {
using System;
using System.Runtime.InteropServices;

public class PdfToExcelConverter : PdfToOfficeDocumentConverter {
  /// <summary>
  /// Wraps an existing native pointer. The base class gets the pointer converted by the upcast
  /// entry, while this class keeps its own handle and its own ownership flag, so Dispose here
  /// decides whether to delete. When calcMemSize is set and the pointer is non-zero, the size from
  /// GetMemorySize is reported to the GC. For example, a size of 4096 adds 4096 bytes of pressure,
  /// which Dispose later removes. A size of zero or less adds nothing.
  /// </summary>
  internal PdfToExcelConverter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_SWIGSmartPtrUpcast(cPtr), true, false) {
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

  /// <summary>
  /// Gives P/Invoke calls a handle; a null wrapper maps to a zero handle instead of throwing, so
  /// native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(PdfToExcelConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance. The ownership flag is cleared before the native delete and
  /// the handle is zeroed afterwards, so a second Dispose finds a zero handle and deletes nothing.
  /// A wrapper that does not own its pointer only drops the handle. Pressure is removed once and
  /// nativeSize is reset to 0, so repeated calls never remove it twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToExcelConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates a new native converter owned by this wrapper, with size accounting on. The
  /// pending-exception check comes before connecting directors, so a failed native construction
  /// throws before any callbacks are registered.
  /// </summary>
  public PdfToExcelConverter() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToExcelConverter(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// When a subclass overrides Convert, the explicit entry runs the native implementation directly
  /// instead of dispatching virtually back into the override. So an override that calls
  /// base.Convert() reaches native code once rather than looping through the director. Without an
  /// override, the normal virtual entry is used.
  /// </summary>
  public override void Convert() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_ConvertSwigExplicitPdfToExcelConverter__SWIG_0(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_Convert__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same override check as Convert. It uses the single-string parameter list, which tells this
  /// overload apart from the Document overload.
  /// </summary>
  public override void AddSourceFile(string fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_AddSourceFileSwigExplicitPdfToExcelConverter__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the document's handle, or a zero handle when document is null; the override check uses
  /// the Document parameter list.
  /// </summary>
  public override void AddSourceFile(DordeRo.Plumbing.Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_AddSourceFileSwigExplicitPdfToExcelConverter__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result arrives as an int and is cast to ConversionStatus without checking that the
  /// value is a defined member.
  /// </summary>
  public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    int ret = SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_ConvertToSwigExplicitPdfToExcelConverter(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_ConvertTo(swigCPtr, fullpath, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (DordeRo.Converters.Plumbing.ConversionStatus)ret;
  }

  /// <summary>
  /// Reached from C# subclasses or from native code through SwigDirectorMethodClose; the override
  /// check selects the entry as in Convert.
  /// </summary>
  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_CloseSwigExplicitPdfToExcelConverter(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the string from the entry chosen by the override check; native code reaches a subclass
  /// override through SwigDirectorMethodGetSourceFileExtension.
  /// </summary>
  protected virtual string GetSourceFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_GetSourceFileExtensionSwigExplicitPdfToExcelConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_GetSourceFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetSourceFileExtension, reached from native code through
  /// SwigDirectorMethodGetOutputFileExtension.
  /// </summary>
  protected virtual string GetOutputFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_GetOutputFileExtensionSwigExplicitPdfToExcelConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_GetOutputFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned native pointer is wrapped by makeIConversionResult with false as its second
  /// argument. The pending-exception check runs after wrapping, so a native failure throws instead
  /// of returning the wrapped result.
  /// </summary>
  protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(Converter.SourceFile sourceFile) {
    DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_DoConversionSwigExplicitPdfToExcelConverter(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_DoConversion(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One-shot conversion from one path to another without an instance. No director callbacks or
  /// instance properties are involved, and the int result is cast to ConversionStatus.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName) {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_Convert__SWIG_1(sourceFileName, destinationFileName);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (DordeRo.Converters.Plumbing.ConversionStatus)ret;
  }

  /// <summary>
  /// Same as the two-argument overload, but passes overwrite to its own native entry.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (DordeRo.Converters.Plumbing.ConversionStatus)ret;
  }

  /// <summary>
  /// The result is an int chosen by the override check; native code reaches a subclass override
  /// through SwigDirectorMethodCalcMemorySize.
  /// </summary>
  protected virtual int CalcMemorySize() {
    int ret = SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_CalcMemorySizeSwigExplicitPdfToExcelConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_CalcMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code to cast a Converter's object to this type. A zero result gives null.
  /// Otherwise a new wrapper is created with ownership set and size accounting left at its default
  /// of on.
  /// </summary>
  internal static PdfToExcelConverter DynamicCast(Converter value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_DynamicCast(Converter.getCPtr(value));
    PdfToExcelConverter ret = (cPtr == IntPtr.Zero) ? null : new PdfToExcelConverter(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is written to and read from the native object on each access; no managed field
  /// caches it.
  /// </summary>
  public bool AutoDetectSeparators {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_AutoDetectSeparators_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_AutoDetectSeparators_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DetectTiledPages {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_DetectTiledPages_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_DetectTiledPages_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The enum crosses as an int in both directions, so a getter value with no matching member still
  /// casts without error.
  /// </summary>
  public DordeRo.Converters.Plumbing.ExcelDocumentType OutputType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_OutputType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_OutputType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.ExcelDocumentType)ret;
    } 
  }

  /// <summary>
  /// The setter and getter still forward to their own native entries, so the property keeps working
  /// while marked obsolete.
  /// </summary>
  [System.Obsolete("Use KeepNonTableContent instead.")]
  public bool TablesFromContent {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_TablesFromContent_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_TablesFromContent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool KeepNonTableContent {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_KeepNonTableContent_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_KeepNonTableContent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool PreserveColumnsInNonTableContent {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_PreserveColumnsInNonTableContent_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_PreserveColumnsInNonTableContent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Converted to and from int like OutputType, with no range check on either side.
  /// </summary>
  public DordeRo.Converters.Plumbing.ExcelTablesOnSheet SingleTable {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_SingleTable_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_SingleTable_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.ExcelTablesOnSheet)ret;
    } 
  }

  public DordeRo.Converters.Plumbing.DecimalSeparator DecimalSeparator {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_DecimalSeparator_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_DecimalSeparator_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.DecimalSeparator)ret;
    } 
  }

  public DordeRo.Converters.Plumbing.ThousandsSeparator ThousandsSeparator {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_ThousandsSeparator_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_ThousandsSeparator_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.ThousandsSeparator)ret;
    } 
  }

  public DordeRo.Converters.Plumbing.HeaderAndFooterMode HeaderAndFooterMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_HeaderAndFooterMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_HeaderAndFooterMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.HeaderAndFooterMode)ret;
    } 
  }

  public DordeRo.Converters.Plumbing.FootnotesMode FootnotesMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_FootnotesMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_FootnotesMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.FootnotesMode)ret;
    } 
  }

  /// <summary>
  /// Still forwarded to dedicated native entries; the enum is cast to and from int.
  /// </summary>
  [System.Obsolete("MarkupAnnotConversionType is deprecated, please use TextAnnotationsAsContent instead.")]
  public DordeRo.Converters.Plumbing.MarkupAnnotConversionType MarkupAnnotConversionType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_MarkupAnnotConversionType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_MarkupAnnotConversionType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.MarkupAnnotConversionType)ret;
    } 
  }

  public bool TextAnnotationsAsContent {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_TextAnnotationsAsContent_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_TextAnnotationsAsContent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a delegate only for each method the check reports as overridden; the rest stay null
  /// and are passed as null to the connect call. Because the check always reports true for
  /// OnProgress and OnWarning, delegates 8 and 9 are always created. It runs from the public
  /// constructor, after the native object exists.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToExcelConverter_0(SwigDirectorMethodConvert__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToExcelConverter_1(SwigDirectorMethodAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToExcelConverter_2(SwigDirectorMethodAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToExcelConverter_3(SwigDirectorMethodConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToExcelConverter_4(SwigDirectorMethodClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToExcelConverter_5(SwigDirectorMethodGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToExcelConverter_6(SwigDirectorMethodGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToExcelConverter_7(SwigDirectorMethodDoConversion);
    if (SwigDerivedClassHasMethod("OnProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToExcelConverter_8(SwigDirectorMethodOnProgress);
    if (SwigDerivedClassHasMethod("OnWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToExcelConverter_9(SwigDirectorMethodOnWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToExcelConverter_10(SwigDirectorMethodCalcMemorySize);
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverter_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  /// <summary>
  /// Looks up the method by name and exact parameter types among the runtime type's public and
  /// non-public instance methods. IsSubclassOf is false for the type itself, so on a plain
  /// PdfToExcelConverter the result is false. An override declared in a class derived from it gives
  /// true, because that class is the declaring type.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToExcelConverter));
    // OnProgress and OnWarning count as overridden whatever the lookup found, so their callbacks
    // always reach managed code.
    if (methodName == "OnProgress" || methodName == "OnWarning") {
		  hasDerivedMethod = true;
    }
    return hasDerivedMethod;
  }

  /// <summary>
  /// Entry point for native code; the call dispatches virtually, so a subclass override runs.
  /// </summary>
  private void SwigDirectorMethodConvert__SWIG_0() {
    Convert();
  }

  /// <summary>
  /// The native string arrives through the custom const-string marshaler before the virtual call.
  /// </summary>
  private void SwigDirectorMethodAddSourceFile__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")]  string fullpath) {
    AddSourceFile(fullpath);
  }

  /// <summary>
  /// A zero pointer becomes null; otherwise the pointer is wrapped in a new Document, with true as
  /// its second argument, before the virtual call.
  /// </summary>
  private void SwigDirectorMethodAddSourceFile__SWIG_1(IntPtr document) {
    AddSourceFile((document == IntPtr.Zero) ? null : new DordeRo.Plumbing.Document(document, true));
  }

  /// <summary>
  /// The managed status is cast back to int for the native caller.
  /// </summary>
  private int SwigDirectorMethodConvertTo([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")]  string fullpath, bool overwrite) {
    return (int)ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorMethodClose() {
    Close();
  }

  /// <summary>
  /// The returned string passes through the temp-string marshaler on its way back to native code.
  /// </summary>
  [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetSourceFileExtension() {
    return GetSourceFileExtension();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetOutputFileExtension() {
    return GetOutputFileExtension();
  }

  /// <summary>
  /// The incoming source file is wrapped only for this call and disposed in finally, even when
  /// DoConversion throws. The result's handle is taken with DetachNativeHandle before the managed
  /// result is disposed, and that handle is what native code receives.
  /// </summary>
  private IntPtr SwigDirectorMethodDoConversion(IntPtr sourceFile) {
  Converter.SourceFile tempInObjsourceFile = new Converter.SourceFile(sourceFile, true);
  try 
  {
      System.Func<IntPtr> func = () => {DordeRo.Converters.Plumbing.IConversionResult __result = DoConversion(tempInObjsourceFile);
      IntPtr __result1 = __result.DetachNativeHandle();
      __result.Dispose();
      return __result1;};
     return func();
  }
  finally 
  {
    tempInObjsourceFile.Dispose();
  }
  }

  /// <summary>
  /// Wraps the progress argument for the virtual OnProgress call; a zero pointer becomes null.
  /// </summary>
  private void SwigDirectorMethodOnProgress(IntPtr args) {
    OnProgress((args == IntPtr.Zero) ? null : new ProgressEventArgs(args, true));
  }

  /// <summary>
  /// Wraps the warning argument for the virtual OnWarning call; a zero pointer becomes null.
  /// </summary>
  private void SwigDirectorMethodOnWarning(IntPtr args) {
    OnWarning((args == IntPtr.Zero) ? null : new WarningEventArgs(args, true));
  }

  /// <summary>
  /// Hands the virtual CalcMemorySize result back to native code.
  /// </summary>
  private int SwigDirectorMethodCalcMemorySize() {
    return CalcMemorySize();
  }

  /// <summary>
  /// These delegate types use Cdecl so their function pointers match the native callbacks. Their
  /// parameter and return marshaling mirrors the director methods above, one type per delegate
  /// field.
  /// </summary>
  [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToExcelConverter_0();
  [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToExcelConverter_1([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")]  string fullpath);
  [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToExcelConverter_2(IntPtr document);
  [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToExcelConverter_3([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")]  string fullpath, bool overwrite);
  [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToExcelConverter_4();
  [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToExcelConverter_5();
  [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToExcelConverter_6();
  [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToExcelConverter_7(IntPtr sourceFile);
  [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToExcelConverter_8(IntPtr args);
  [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToExcelConverter_9(IntPtr args);
  [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToExcelConverter_10();

  /// <summary>
  /// These delegates are held in fields so they stay reachable while native code holds their
  /// function pointers. If the GC collected one, native code would call through a dangling pointer.
  /// </summary>
  private SwigDelegatePdfToExcelConverter_0 swigDelegate0;
  private SwigDelegatePdfToExcelConverter_1 swigDelegate1;
  private SwigDelegatePdfToExcelConverter_2 swigDelegate2;
  private SwigDelegatePdfToExcelConverter_3 swigDelegate3;
  private SwigDelegatePdfToExcelConverter_4 swigDelegate4;
  private SwigDelegatePdfToExcelConverter_5 swigDelegate5;
  private SwigDelegatePdfToExcelConverter_6 swigDelegate6;
  private SwigDelegatePdfToExcelConverter_7 swigDelegate7;
  private SwigDelegatePdfToExcelConverter_8 swigDelegate8;
  private SwigDelegatePdfToExcelConverter_9 swigDelegate9;
  private SwigDelegatePdfToExcelConverter_10 swigDelegate10;

  /// <summary>
  /// Handle to the native object; Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; cleared just before deletion.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes reported to the GC as memory pressure; 0 when none was added or after Dispose removed
  /// it.
  /// </summary>
  private int nativeSize;
  
  /// <summary>
  /// Parameter type lists for the reflection lookup; each index matches the delegate field and type
  /// of the same number. 0 is Convert, 1 and 2 are the two AddSourceFile overloads, 3 is ConvertTo,
  /// 8 and 9 are OnProgress and OnWarning, and 10 is CalcMemorySize. An empty array matches only a
  /// parameterless method.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(DordeRo.Plumbing.Document) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(bool) };
  private static Type[] swigMethodTypes4 = new Type[] {  };
  private static Type[] swigMethodTypes5 = new Type[] {  };
  private static Type[] swigMethodTypes6 = new Type[] {  };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(Converter.SourceFile) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(ProgressEventArgs) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(WarningEventArgs) };
  private static Type[] swigMethodTypes10 = new Type[] {  };
}

}
