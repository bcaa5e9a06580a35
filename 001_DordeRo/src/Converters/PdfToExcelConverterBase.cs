/*
 * Wraps a native converter object in a managed class, forwarding each call to a native entry point
 * and rethrowing any pending native exception as a managed one as soon as the call returns. Each
 * instance holds a HandleRef to its native object and a flag that says whether it must delete that
 * object. Dispose releases the object once and withdraws the memory pressure reported at
 * construction. Overridable methods dispatch both ways: managed calls choose a native entry based
 * on whether a subclass overrides the method, and native code calls back into overrides through
 * delegates registered by SwigDirectorConnect.
 */
namespace DordeRo.Converters {
using System;
using System.Runtime.InteropServices;
using DordeRo.Converters.Plumbing;
using DordeRo.Plumbing;
using DordeRo.Interop;

/// <summary>
/// Derives from PdfToOfficeDocumentConverter but keeps its own handle and ownership flag, separate
/// from the base class's, so this class and the base can each release their own native view of the
/// object.
/// </summary>
public class PdfToExcelConverterBase : PdfToOfficeDocumentConverter {
  /// <summary>
  /// The base receives the upcast pointer with its calcMemSize set to false, so memory pressure is
  /// reported only here, once for the whole object, rather than by each level of the hierarchy.
  /// </summary>
  internal PdfToExcelConverterBase(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    // Pressure is added only for a non-null pointer when calcMemSize is true, and only if the size
    // is positive. The size is kept in nativeSize so Dispose removes exactly the same amount. For
    // example, a size of 4096 adds 4096 here, and Dispose later removes 4096.
    if (IntPtr.Zero != cPtr && calcMemSize)
      if( (nativeSize = GetMemorySize()) > 0 )
        GC.AddMemoryPressure(nativeSize);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
  /// the call failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(PdfToExcelConverterBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer takes the same path as an explicit Dispose, so a wrapper that is never disposed
  /// still frees the native object it owns.
  /// </summary>
  ~PdfToExcelConverterBase() {
    Dispose();
  }

  /// <summary>
  /// All steps run under a lock on the instance, so a finalizer and an explicit Dispose cannot both
  /// delete the native object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete call, and the handle is zeroed
        // afterwards. A second Dispose therefore finds a zero handle and deletes nothing.
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToExcelConverterBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base Dispose runs after this level has released its handle, so the derived part is
      // torn down before the base part.
      base.Dispose();
      // nativeSize is reset to zero after removal, so repeated Dispose calls never subtract the
      // pressure twice.
      if( nativeSize > 0 ) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates an owned native object and reports its memory size. The pending-exception check comes
  /// before SwigDirectorConnect, because connecting needs a valid swigCPtr to register the
  /// callbacks on.
  /// </summary>
  public PdfToExcelConverterBase() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToExcelConverterBase(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // After this call, native code that invokes a virtual method reaches any override declared in
    // a subclass of this instance.
    SwigDirectorConnect();
  }

  /// <summary>
  /// If a subclass overrides Convert, the explicit native entry runs the native implementation
  /// directly. A subclass calling base.Convert() then gets native behaviour instead of being routed
  /// back into its own override through the callback, which would recurse. Without an override, the
  /// ordinary virtual entry is used.
  /// </summary>
  public override void Convert() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_ConvertSwigExplicitPdfToExcelConverterBase__SWIG_0(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_Convert__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two AddSourceFile overloads share a name, so the lookup tells them apart by parameter
  /// types: swigMethodTypes1 holds a string, and swigMethodTypes2 holds a Document.
  /// </summary>
  public override void AddSourceFile(string fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_AddSourceFileSwigExplicitPdfToExcelConverterBase__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Document is passed as its native handle, and a null document becomes a zero handle through
  /// Document.getCPtr.
  /// </summary>
  public override void AddSourceFile(Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_AddSourceFileSwigExplicitPdfToExcelConverterBase__SWIG_1(swigCPtr, Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_AddSourceFile__SWIG_1(swigCPtr, Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result is an int, which is cast to ConversionStatus. The cast does not check that
  /// the value matches a declared member.
  /// </summary>
  public override ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    ConversionStatus ret = (ConversionStatus)(SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_ConvertToSwigExplicitPdfToExcelConverterBase(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_ConvertTo(swigCPtr, fullpath, overwrite));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Protected and virtual, so subclasses can override it. Native code can call that override
  /// through the Close callback.
  /// </summary>
  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_CloseSwigExplicitPdfToExcelConverterBase(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the string from whichever native entry the override check selects. The source and
  /// output extension methods follow the same dispatch pattern as Close.
  /// </summary>
  protected virtual string GetSourceFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_GetSourceFileExtensionSwigExplicitPdfToExcelConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_GetSourceFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual string GetOutputFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_GetOutputFileExtensionSwigExplicitPdfToExcelConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_GetOutputFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result wrapper is created with ownership set to false, so disposing it does not free the
  /// native result. The pending-exception check runs only after the wrapper exists.
  /// </summary>
  protected virtual IConversionResult DoConversion(Converter.SourceFile sourceFile) {
    IntPtr cPtr = SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_DoConversionSwigExplicitPdfToExcelConverterBase(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_DoConversion(swigCPtr, Converter.SourceFile.getCPtr(sourceFile));
    IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(cPtr, false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static one-shot conversion that needs no instance and involves no override dispatch. The
  /// overload below also takes an overwrite flag.
  /// </summary>
  public static ConversionStatus Convert(string sourceFileName, string destinationFileName) {
    ConversionStatus ret = (ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_Convert__SWIG_1(sourceFileName, destinationFileName);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
    ConversionStatus ret = (ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, so a subclass can supply its own size through the CalcMemorySize callback. The value
  /// is an int; zero or negative values lead the constructor to report no pressure.
  /// </summary>
  protected virtual int CalcMemorySize() {
    int ret = SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_CalcMemorySizeSwigExplicitPdfToExcelConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_CalcMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native cast yields a zero pointer, meaning the converter is not of this
  /// type. Otherwise it returns a new wrapper that owns the pointer and reports memory pressure for
  /// it.
  /// </summary>
  internal static PdfToExcelConverterBase DynamicCast(Converter value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_DynamicCast(Converter.getCPtr(value));
    PdfToExcelConverterBase ret = (cPtr == IntPtr.Zero) ? null : new PdfToExcelConverterBase(cPtr, true, true);
    return ret;
  }

  /// <summary>
  /// Each property below reads or writes one native setting with no managed caching, so a get
  /// always reflects the native object's current state. Every access also checks for a pending
  /// native exception.
  /// </summary>
  public bool TablesFromContent {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_TablesFromContent_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_TablesFromContent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool AutoDetectSeparators {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_AutoDetectSeparators_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_AutoDetectSeparators_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Enum-typed properties cross the boundary as int: setters cast the value to int, and getters
  /// cast the native int back without checking its range.
  /// </summary>
  public ExcelDocumentType OutputType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_OutputType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ExcelDocumentType ret = (ExcelDocumentType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_OutputType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ExcelTablesOnSheet SingleTable {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_SingleTable_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ExcelTablesOnSheet ret = (ExcelTablesOnSheet)DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_SingleTable_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DecimalSeparator DecimalSeparator {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_DecimalSeparator_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DecimalSeparator ret = (DecimalSeparator)DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_DecimalSeparator_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ThousandsSeparator ThousandsSeparator {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_ThousandsSeparator_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ThousandsSeparator ret = (ThousandsSeparator)DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_ThousandsSeparator_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public MarkupAnnotConversionType MarkupAnnotConversionType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_MarkupAnnotConversionType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      MarkupAnnotConversionType ret = (MarkupAnnotConversionType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_MarkupAnnotConversionType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool TextAnnotationsAsContent {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_TextAnnotationsAsContent_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_TextAnnotationsAsContent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// A delegate is created only for methods that a subclass overrides. The rest stay null and are
  /// passed to the native connect call as null. The delegates are kept in fields so the garbage
  /// collector does not reclaim them while native code still holds their function pointers.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToExcelConverterBase_0(SwigDirectorConvert__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToExcelConverterBase_1(SwigDirectorAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToExcelConverterBase_2(SwigDirectorAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToExcelConverterBase_3(SwigDirectorConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToExcelConverterBase_4(SwigDirectorClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToExcelConverterBase_5(SwigDirectorGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToExcelConverterBase_6(SwigDirectorGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToExcelConverterBase_7(SwigDirectorDoConversion);
    // FireProgress and FireWarning have no managed wrapper in this class, but they are still
    // checked. An override lets native progress and warning notifications reach OnProgress and
    // OnWarning.
    if (SwigDerivedClassHasMethod("FireProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToExcelConverterBase_8(SwigDirectorFireProgress);
    if (SwigDerivedClassHasMethod("FireWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToExcelConverterBase_9(SwigDirectorFireWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToExcelConverterBase_10(SwigDirectorCalcMemorySize);
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToExcelConverterBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  /// <summary>
  /// Looks up the method on the runtime type by exact name and parameter types, covering public and
  /// non-public instance methods. It reports true only when the declaring type lies strictly below
  /// this class. For a plain PdfToExcelConverterBase the method is declared here, and IsSubclassOf
  /// returns false for the same type, so the result is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToExcelConverterBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code invokes the callbacks below, and each one forwards through normal virtual
  /// dispatch, so the subclass override runs.
  /// </summary>
  private void SwigDirectorConvert__SWIG_0() {
    Convert();
  }

  private void SwigDirectorAddSourceFile__SWIG_0([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] string fullpath) {
    AddSourceFile(fullpath);
  }

  private void SwigDirectorAddSourceFile__SWIG_1(IntPtr document) {
    // The native document is wrapped without ownership, since native code still owns it. Disposing
    // the temporary wrapper therefore leaves it intact.
    AddSourceFile(new Document(document, false, true));
  }

  /// <summary>
  /// The managed status is cast back to int for the native caller, reversing the cast done in
  /// ConvertTo.
  /// </summary>
  private int SwigDirectorConvertTo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] string fullpath, bool overwrite) {
    return (int)ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorClose() {
    Close();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")]
  private string SwigDirectorGetSourceFileExtension() {
    return GetSourceFileExtension();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")]
  private string SwigDirectorGetOutputFileExtension() {
    return GetOutputFileExtension();
  }

  private IntPtr SwigDirectorDoConversion(IntPtr sourceFile) {
    // Only the raw handle of the returned result goes back to native code. A null result gives a
    // zero handle through IConversionResult.getCPtr.
    return IConversionResult.getCPtr(DoConversion(new Converter.SourceFile(sourceFile, false, true))).Handle;
  }

  private void SwigDirectorFireProgress(IntPtr args) {
    // The event arguments wrap the native pointer with ownership set to false, so they do not free
    // the native arguments.
    OnProgress(new ProgressEventArgs(args, false));
  }

  private void SwigDirectorFireWarning(IntPtr args) {
    OnWarning(new WarningEventArgs(args, false));
  }

  private int SwigDirectorCalcMemorySize() {
    return CalcMemorySize();
  }
  
  /// <summary>
  /// This ownership flag is separate from the base class's. It is true only when this wrapper must
  /// delete the native object, and Dispose clears it.
  /// </summary>
  private bool swigCMemOwnDerived;
  private HandleRef swigCPtr;
  /// <summary>
  /// Holds the pressure reported to the garbage collector, so the same amount can be removed later.
  /// Zero means nothing is outstanding.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Parameter signatures used by the override lookup. The numbers in the names match the delegate
  /// numbers. Several arrays are empty, and for those the method name alone tells the methods
  /// apart.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(string) };
  private static System.Type[] swigMethodTypes2 = new System.Type[] { typeof(Document) };
  private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(string), typeof(bool) };
  private static System.Type[] swigMethodTypes4 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes5 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes6 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes7 = new System.Type[] { typeof(Converter.SourceFile) };
  private static System.Type[] swigMethodTypes8 = new System.Type[] { typeof(ProgressEventArgs) };
  private static System.Type[] swigMethodTypes9 = new System.Type[] { typeof(WarningEventArgs) };
  private static System.Type[] swigMethodTypes10 = new System.Type[] {  };
  /// <summary>
  /// Strong references to the registered callbacks. Each one stays null unless SwigDirectorConnect
  /// found an override for it.
  /// </summary>
  private SwigDelegatePdfToExcelConverterBase_0 swigDelegate0;
  private SwigDelegatePdfToExcelConverterBase_1 swigDelegate1;
  private SwigDelegatePdfToExcelConverterBase_2 swigDelegate2;
  private SwigDelegatePdfToExcelConverterBase_3 swigDelegate3;
  private SwigDelegatePdfToExcelConverterBase_4 swigDelegate4;
  private SwigDelegatePdfToExcelConverterBase_5 swigDelegate5;
  private SwigDelegatePdfToExcelConverterBase_6 swigDelegate6;
  private SwigDelegatePdfToExcelConverterBase_7 swigDelegate7;
  private SwigDelegatePdfToExcelConverterBase_8 swigDelegate8;
  private SwigDelegatePdfToExcelConverterBase_9 swigDelegate9;
  private SwigDelegatePdfToExcelConverterBase_10 swigDelegate10;
  
  /// <summary>
  /// Callback signatures use the Cdecl calling convention. String parameters and return values go
  /// through the custom StringMarshaler, so managed and native code agree on how strings are
  /// converted.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToExcelConverterBase_0();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToExcelConverterBase_1([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToExcelConverterBase_2(IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToExcelConverterBase_3([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToExcelConverterBase_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")]
  internal delegate string SwigDelegatePdfToExcelConverterBase_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.StringMarshaler")]
  internal delegate string SwigDelegatePdfToExcelConverterBase_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToExcelConverterBase_7(IntPtr sourceFile);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToExcelConverterBase_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToExcelConverterBase_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToExcelConverterBase_10();
}

}
