/*
 * Wraps a native PDF-to-text converter behind a managed class, forwarding each method and property
 * to a native entry point and rethrowing any error the native side left pending after the call.
 * The constructor takes the native pointer, records whether it owns it, and reports its size to
 * the garbage collector; Dispose reverses both. When the class is subclassed, SwigDirectorConnect
 * hands the native object delegates for the overridden methods, so native code can call back into
 * managed overrides. Each overridable method checks the same override test to choose between a
 * virtual native entry and an explicit one.
 */
namespace DordeRo.Converters {

using System;
using System.Runtime.InteropServices;
using DordeRo.Interop;

public class PdfToTextConverter : PdfToOfficeDocumentConverter {
  /// <summary>
  /// Native pointer wrapped in a HandleRef so this object stays reachable for the duration of each
  /// native call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on Dispose; cleared before the delete so
  /// a second Dispose cannot delete it again.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes reported to the garbage collector as memory pressure; kept so Dispose can remove exactly
  /// that amount, and reset to zero so it is removed once.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base receives the upcast pointer with fixed flags, while this class keeps the derived
  /// pointer and its own ownership flag. Memory pressure is added only for a non-zero pointer, when
  /// calcMemSize is set, and when the size is positive.
  /// </summary>
  internal PdfToTextConverter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        nativeSize = GetMemorySize();
        if (nativeSize > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of a
  /// managed NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(PdfToTextConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance so concurrent Dispose calls cannot both pass the ownership
  /// check. The native object is deleted only if owned, but the handle is zeroed either way, so
  /// later calls pass a null pointer. Memory pressure is removed after base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToTextConverter(swigCPtr);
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
  /// Creates a new native object that this wrapper owns and sizes. The pending-exception check runs
  /// before SwigDirectorConnect, so a failed construction throws before any callbacks are
  /// registered.
  /// </summary>
  public PdfToTextConverter() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToTextConverter(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Stored natively as a code page number. Setting Encoding.UTF8 stores 65001, and reading it back
  /// calls Encoding.GetEncoding(65001). A null value throws NullReferenceException before any
  /// native call.
  /// </summary>
  public System.Text.Encoding Encoding { set {
      SetEncoding(value.CodePage);
    }
    get {
      return System.Text.Encoding.GetEncoding(GetEncoding());
    } 
  }

  private int GetEncoding() {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_GetEncoding(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetEncoding(int value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_SetEncoding(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// When a subclass overrides Convert, the explicit entry runs this class's native implementation
  /// directly. Otherwise the native side could dispatch back through the connected delegate to the
  /// override, which calls base.Convert again. Any other value goes through the normal virtual
  /// native entry.
  /// </summary>
  public override void Convert() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_ConvertSwigExplicitPdfToTextConverter__SWIG_0(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_Convert__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void AddSourceFile(string fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_AddSourceFileSwigExplicitPdfToTextConverter__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The document is passed as its native pointer via getCPtr, so a null document arrives natively
  /// as a zero pointer.
  /// </summary>
  public override void AddSourceFile(DordeRo.Plumbing.Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_AddSourceFileSwigExplicitPdfToTextConverter__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result is an int cast straight to ConversionStatus with no range check, so an
  /// unknown code becomes an unnamed enum value.
  /// </summary>
  public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    int ret = (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_ConvertToSwigExplicitPdfToTextConverter(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_ConvertTo(swigCPtr, fullpath, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (DordeRo.Converters.Plumbing.ConversionStatus)ret;
  }

  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_CloseSwigExplicitPdfToTextConverter(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  protected virtual string GetSourceFileExtension() {
    string ret = (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_GetSourceFileExtensionSwigExplicitPdfToTextConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_GetSourceFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual string GetOutputFileExtension() {
    string ret = (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_GetOutputFileExtensionSwigExplicitPdfToTextConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_GetOutputFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned native pointer is wrapped through makeIConversionResult. The same override test
  /// as the other virtual methods picks the entry point.
  /// </summary>
  protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(DordeRo.Converters.Converter.SourceFile sourceFile) {
    DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult((SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_DoConversionSwigExplicitPdfToTextConverter(swigCPtr, DordeRo.Converters.Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_DoConversion(swigCPtr, DordeRo.Converters.Converter.SourceFile.getCPtr(sourceFile)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One-shot conversion with no instance. It goes straight to a native static entry and returns
  /// its status code as a ConversionStatus.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName) {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_Convert__SWIG_1(sourceFileName, destinationFileName);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (DordeRo.Converters.Plumbing.ConversionStatus)ret;
  }

  /// <summary>
  /// Same as the two-argument overload, but passes the caller's overwrite choice to the native
  /// entry.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (DordeRo.Converters.Plumbing.ConversionStatus)ret;
  }

  /// <summary>
  /// Native code may call this through the delegate connected by SwigDirectorConnect, so an
  /// override here decides the size the native side reports.
  /// </summary>
  protected virtual int CalcMemorySize() {
    int ret = (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_CalcMemorySizeSwigExplicitPdfToTextConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_CalcMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native cast yields a zero pointer, meaning the converter is not this
  /// type. Otherwise it returns a new owning wrapper that also computes and reports its memory
  /// size.
  /// </summary>
  internal static PdfToTextConverter DynamicCast(DordeRo.Converters.Converter value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_DynamicCast(DordeRo.Converters.Converter.getCPtr(value));
    PdfToTextConverter ret = (cPtr == IntPtr.Zero) ? null : new PdfToTextConverter(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value goes to the native object unchanged; no range is checked on the managed side.
  /// </summary>
  public int LineLength { set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_LineLength_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_LineLength_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DetectAndRemoveHeadersAndFooters { set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_DetectAndRemoveHeadersAndFooters_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_DetectAndRemoveHeadersAndFooters_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DetectAndRemoveFootnotes { set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_DetectAndRemoveFootnotes_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_DetectAndRemoveFootnotes_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The enum crosses the boundary as its int value in both directions, with no validation of the
  /// number read back.
  /// </summary>
  public DordeRo.Converters.Plumbing.LineTerminator LineTerminator { set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_LineTerminator_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_LineTerminator_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Converters.Plumbing.LineTerminator)ret;
    } 
  }

  public bool TextAnnotationsAsContent { set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_TextAnnotationsAsContent_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_TextAnnotationsAsContent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool KeepLineBreaks { set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_KeepLineBreaks_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_KeepLineBreaks_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool PreserveRareUnicode { set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_PreserveRareUnicode_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_PreserveRareUnicode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a delegate only for methods the runtime type overrides, plus OnProgress and OnWarning,
  /// which the override test always accepts. The others stay null when passed to the native connect
  /// call. The delegates are kept in fields so the garbage collector does not reclaim them while
  /// native code holds their function pointers.
  /// </summary>
  private new void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToTextConverter_0(SwigDirectorMethodConvert__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToTextConverter_1(SwigDirectorMethodAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToTextConverter_2(SwigDirectorMethodAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToTextConverter_3(SwigDirectorMethodConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToTextConverter_4(SwigDirectorMethodClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToTextConverter_5(SwigDirectorMethodGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToTextConverter_6(SwigDirectorMethodGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToTextConverter_7(SwigDirectorMethodDoConversion);
    if (SwigDerivedClassHasMethod("OnProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToTextConverter_8(SwigDirectorMethodOnProgress);
    if (SwigDerivedClassHasMethod("OnWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToTextConverter_9(SwigDirectorMethodOnWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToTextConverter_10(SwigDirectorMethodCalcMemorySize);
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverter_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  /// <summary>
  /// Looks up the instance method on the runtime type by exact parameter types, public or not. It
  /// reports true when that method is declared in a subclass. For a plain PdfToTextConverter the
  /// declaring type is the class itself, and IsSubclassOf returns false for a type compared with
  /// itself. For a subclass overriding Convert the declaring type is the subclass, so the result is
  /// true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToTextConverter));
    // Forces the progress and warning callbacks to be treated as overridden, so their delegates
    // are always connected even when no subclass declares them.
    if ((methodName == "OnProgress") || (methodName == "OnWarning"))
      hasDerivedMethod = true;
    return hasDerivedMethod;
  }

  /// <summary>
  /// Each SwigDirectorMethod is a callback target for native code. It calls the virtual managed
  /// method, so the call reaches the subclass override.
  /// </summary>
  private void SwigDirectorMethodConvert__SWIG_0() {
    Convert();
  }

  private void SwigDirectorMethodAddSourceFile__SWIG_0([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(ConstStringMarshaler))] string fullpath) {
    AddSourceFile(fullpath);
  }

  /// <summary>
  /// A zero pointer becomes a null Document; otherwise the pointer is wrapped with the flags shown
  /// before dispatch.
  /// </summary>
  private void SwigDirectorMethodAddSourceFile__SWIG_1(IntPtr document) {
    AddSourceFile((document == IntPtr.Zero) ? null : new DordeRo.Plumbing.Document(document, true, true));
  }

  private int SwigDirectorMethodConvertTo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(ConstStringMarshaler))] string fullpath, bool overwrite) {
    return (int)ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorMethodClose() {
    Close();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(TempStringMarshaler))]
  private string SwigDirectorMethodGetSourceFileExtension() {
    return GetSourceFileExtension();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(TempStringMarshaler))]
  private string SwigDirectorMethodGetOutputFileExtension() {
    return GetOutputFileExtension();
  }

  /// <summary>
  /// The incoming pointer is wrapped in a temporary SourceFile that is disposed in finally, even if
  /// DoConversion throws. The native handle is detached from the returned result before that
  /// wrapper is disposed, so disposing the wrapper does not release the handle that is returned to
  /// native code.
  /// </summary>
  private IntPtr SwigDirectorMethodDoConversion(IntPtr sourceFile) {
    DordeRo.Converters.Converter.SourceFile tempInObjsourceFile = new DordeRo.Converters.Converter.SourceFile(sourceFile, true, true);
    try {
      return new System.Func<IntPtr>(() => {
          var rv = DoConversion(tempInObjsourceFile);
          var tempOutHandle = rv.DetachNativeHandle();
          rv.Dispose();
          return tempOutHandle;
        }).Invoke();
    }
    finally {
      tempInObjsourceFile.Dispose();
    }
  }

  /// <summary>
  /// A zero pointer is delivered to OnProgress as null event args.
  /// </summary>
  private void SwigDirectorMethodOnProgress(IntPtr args) {
    OnProgress((args == IntPtr.Zero) ? null : new ProgressEventArgs(args, true));
  }

  /// <summary>
  /// A zero pointer is delivered to OnWarning as null event args.
  /// </summary>
  private void SwigDirectorMethodOnWarning(IntPtr args) {
    OnWarning((args == IntPtr.Zero) ? null : new WarningEventArgs(args, true));
  }

  private int SwigDirectorMethodCalcMemorySize() {
    return CalcMemorySize();
  }

  /// <summary>
  /// All callback delegates use the Cdecl convention for calls from native code. Their number
  /// suffixes line up with the swigDelegate fields, the swigMethodTypes arrays and the argument
  /// order of the connect call.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToTextConverter_0();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToTextConverter_1([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(ConstStringMarshaler))] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToTextConverter_2(IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToTextConverter_3([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(ConstStringMarshaler))] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToTextConverter_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(TempStringMarshaler))]
  internal delegate string SwigDelegatePdfToTextConverter_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(TempStringMarshaler))]
  internal delegate string SwigDelegatePdfToTextConverter_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToTextConverter_7(IntPtr sourceFile);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToTextConverter_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToTextConverter_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToTextConverter_10();

  private SwigDelegatePdfToTextConverter_0 swigDelegate0;
  private SwigDelegatePdfToTextConverter_1 swigDelegate1;
  private SwigDelegatePdfToTextConverter_2 swigDelegate2;
  private SwigDelegatePdfToTextConverter_3 swigDelegate3;
  private SwigDelegatePdfToTextConverter_4 swigDelegate4;
  private SwigDelegatePdfToTextConverter_5 swigDelegate5;
  private SwigDelegatePdfToTextConverter_6 swigDelegate6;
  private SwigDelegatePdfToTextConverter_7 swigDelegate7;
  private SwigDelegatePdfToTextConverter_8 swigDelegate8;
  private SwigDelegatePdfToTextConverter_9 swigDelegate9;
  private SwigDelegatePdfToTextConverter_10 swigDelegate10;

  /// <summary>
  /// Parameter-type lists that the override test uses to select one exact overload by reflection.
  /// The empty list selects parameterless instance overloads such as Convert(), not the static
  /// Convert overloads.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] {  };
  /// <summary>
  /// Lists 1 and 2 separate AddSourceFile(string) from AddSourceFile(Document), so each overload's
  /// override is detected and connected independently.
  /// </summary>
  private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(string) };
  private static System.Type[] swigMethodTypes2 = new System.Type[] { typeof(DordeRo.Plumbing.Document) };
  private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(string), typeof(bool) };
  private static System.Type[] swigMethodTypes4 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes5 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes6 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes7 = new System.Type[] { typeof(DordeRo.Converters.Converter.SourceFile) };
  private static System.Type[] swigMethodTypes8 = new System.Type[] { typeof(ProgressEventArgs) };
  private static System.Type[] swigMethodTypes9 = new System.Type[] { typeof(WarningEventArgs) };
  private static System.Type[] swigMethodTypes10 = new System.Type[] {  };
}

}
