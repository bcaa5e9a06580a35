/*
 * Wraps a native PDF-to-Markdown converter object so it can be driven from .NET and subclassed in
 * C#. Each instance holds a handle to the native object; every call goes through the
 * DordeRoNativePINVOKE entry points, and any native error is rethrown afterwards from
 * SWIGPendingException. Overridable methods work in both directions: the public constructor
 * registers delegates with the native side, so native code can call back into C# overrides, while
 * calls made from C# use reflection to decide whether to run the native base implementation
 * directly. Settings such as encoding, line endings and image export are properties that read and
 * write the native object.
 */
namespace DordeRo.Converters {
using System;
using System.Runtime.InteropServices;

public class PdfToMarkdownConverter : PdfToOfficeDocumentConverter {
  /// <summary>
  /// Used both by the public constructor and by DynamicCast. The base class gets the upcast pointer
  /// with ownership true and size tracking false, and this class tracks its own ownership in
  /// swigCMemOwnDerived. With calcMemSize true, a positive native size from GetMemorySize is
  /// reported to the GC so that large native objects cause earlier collections.
  /// </summary>
  internal PdfToMarkdownConverter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    if (System.IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0)
          System.GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  /// <summary>
  /// A null wrapper gives a zero handle, so null can be passed on to native calls without a
  /// separate check.
  /// </summary>
  internal static HandleRef getCPtr(PdfToMarkdownConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock stops two Dispose calls from deleting the native object twice. The order is: delete
  /// this class's native object if it is owned, zero the handle, dispose the base, then undo the
  /// memory pressure. Setting nativeSize to 0 means a second Dispose does not remove the pressure
  /// again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so even a re-entrant call cannot reach delete a
        // second time.
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToMarkdownConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);

      if (nativeSize > 0) {
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates and owns a new native object and computes its size. Any native error is checked before
  /// the delegates are connected, so a failed construction never registers callbacks.
  /// </summary>
  public PdfToMarkdownConverter() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToMarkdownConverter(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Must run after the native object exists, because it passes swigCPtr to the native connect
    // call.
    SwigDirectorConnect();
  }

  /// <summary>
  /// When the runtime type overrides Convert, the explicit entry point runs the native
  /// implementation of this class directly. This lets an override that calls base.Convert() reach
  /// native code without the native side calling back into the same override and looping. Without
  /// an override, the normal virtual native call is used.
  /// </summary>
  public override void Convert() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_ConvertSwigExplicitPdfToMarkdownConverter__SWIG_0(swigCPtr);
    else
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_Convert__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The same override test is used, with swigMethodTypes1 selecting the string overload, so an
  /// override of the Document overload does not affect this one.
  /// </summary>
  public override void AddSourceFile(string fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_AddSourceFileSwigExplicitPdfToMarkdownConverter__SWIG_0(swigCPtr, fullpath);
    else
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the native handle of the document; a null document becomes a zero handle through
  /// getCPtr.
  /// </summary>
  public override void AddSourceFile(DordeRo.Plumbing.Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_AddSourceFileSwigExplicitPdfToMarkdownConverter__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    else
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result comes back as an int and is cast to ConversionStatus without a range check,
  /// so a value that the enum does not define passes through unchanged.
  /// </summary>
  public override Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    int ret = (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_ConvertToSwigExplicitPdfToMarkdownConverter(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_ConvertTo(swigCPtr, fullpath, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (Plumbing.ConversionStatus)ret;
  }

  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_CloseSwigExplicitPdfToMarkdownConverter(swigCPtr);
    else
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  protected virtual string GetSourceFileExtension() {
    string ret = (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_GetSourceFileExtensionSwigExplicitPdfToMarkdownConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_GetSourceFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual string GetOutputFileExtension() {
    string ret = (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_GetOutputFileExtensionSwigExplicitPdfToMarkdownConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_GetOutputFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native pointer is wrapped with makeIConversionResult before the pending-exception check,
  /// so the wrapper exists even if an exception is then thrown.
  /// </summary>
  protected virtual Plumbing.IConversionResult DoConversion(SourceFile sourceFile) {
    Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult((SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_DoConversionSwigExplicitPdfToMarkdownConverter(swigCPtr, SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_DoConversion(swigCPtr, SourceFile.getCPtr(sourceFile)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One-shot conversion that needs no instance. This overload does not pass an overwrite flag, so
  /// the native function decides that behaviour.
  /// </summary>
  public static Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName) {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_Convert__SWIG_1(sourceFileName, destinationFileName);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (Plumbing.ConversionStatus)ret;
  }

  /// <summary>
  /// The same as the two-argument form, but the caller chooses whether an existing destination may
  /// be overwritten.
  /// </summary>
  public static Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (Plumbing.ConversionStatus)ret;
  }

  /// <summary>
  /// Its value comes from the native side unless a subclass overrides it. The native side can also
  /// reach an override through swigDelegate10.
  /// </summary>
  protected virtual int CalcMemorySize() {
    int ret = (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_CalcMemorySizeSwigExplicitPdfToMarkdownConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_CalcMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native cast gives a zero pointer, meaning value's native object is not
  /// this type. A match gets a new wrapper that owns the pointer, with its memory size computed.
  /// </summary>
  internal static PdfToMarkdownConverter DynamicCast(Converter value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_DynamicCast(Converter.getCPtr(value));
    PdfToMarkdownConverter ret = (cPtr == IntPtr.Zero) ? null : new PdfToMarkdownConverter(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Plain int passed straight to the native field; the range of allowed values is set by native
  /// code.
  /// </summary>
  public int Encoding {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_Encoding_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_Encoding_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Enum values cross as ints in both directions, and the getter casts back without validation.
  /// The same holds for ImageExport and ImageType.
  /// </summary>
  public Plumbing.LineTerminator LineTerminator {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_LineTerminator_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_LineTerminator_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (Plumbing.LineTerminator)ret;
    } 
  }

  public bool InlineHtml {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_InlineHtml_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_InlineHtml_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Plumbing.MarkdownImages ImageExport {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_ImageExport_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_ImageExport_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (Plumbing.MarkdownImages)ret;
    } 
  }

  public Plumbing.ImageDocumentType ImageType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_ImageType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_ImageType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (Plumbing.ImageDocumentType)ret;
    } 
  }

  /// <summary>
  /// Creates a delegate only for each method that the runtime type overrides, plus OnProgress and
  /// OnWarning, which are always connected. The rest stay null and are passed as null. The
  /// delegates are kept in fields so that the GC does not collect them while the native side still
  /// holds their function pointers. Argument order must match the indices 0 to 10.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToMarkdownConverter_0(SwigDirectorMethodConvert__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToMarkdownConverter_1(SwigDirectorMethodAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToMarkdownConverter_2(SwigDirectorMethodAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToMarkdownConverter_3(SwigDirectorMethodConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToMarkdownConverter_4(SwigDirectorMethodClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToMarkdownConverter_5(SwigDirectorMethodGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToMarkdownConverter_6(SwigDirectorMethodGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToMarkdownConverter_7(SwigDirectorMethodDoConversion);
    if (SwigDerivedClassHasMethod("OnProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToMarkdownConverter_8(SwigDirectorMethodOnProgress);
    if (SwigDerivedClassHasMethod("OnWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToMarkdownConverter_9(SwigDirectorMethodOnWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToMarkdownConverter_10(SwigDirectorMethodCalcMemorySize);
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToMarkdownConverter_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  /// <summary>
  /// Looks up the method on the runtime type, by exact parameter types, across public and
  /// non-public instance members. For a subclass Foo that overrides ConvertTo(string, bool),
  /// DeclaringType is Foo, which is a subclass, so the result is true. If it does not override,
  /// DeclaringType is PdfToMarkdownConverter, and IsSubclassOf on the type itself returns false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToMarkdownConverter));
    // Forced to true whatever the reflection result, so progress and warning callbacks are always
    // routed to the managed handlers.
    if (methodName == "OnProgress" || methodName == "OnWarning") {
      hasDerivedMethod = true;
    }
    return hasDerivedMethod;
  }

  /// <summary>
  /// Entry point for native calls into the C# override. It calls the virtual method, so the
  /// most-derived override runs.
  /// </summary>
  private void SwigDirectorMethodConvert__SWIG_0() {
      this.Convert();
  }

  private void SwigDirectorMethodAddSourceFile__SWIG_0([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath) {
      this.AddSourceFile(fullpath);
  }

  private void SwigDirectorMethodAddSourceFile__SWIG_1(IntPtr document) {
      // A zero pointer from native code reaches the override as a null Document rather than as a
      // wrapper around a zero handle.
      this.AddSourceFile((document == IntPtr.Zero) ? null : new DordeRo.Plumbing.Document(document, true));
  }

  private int SwigDirectorMethodConvertTo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite) {
    // The enum result is cast back to int to match the native return type of delegate 3.
    return (int)this.ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorMethodClose() {
      this.Close();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetSourceFileExtension() {
    return this.GetSourceFileExtension();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetOutputFileExtension() {
    return this.GetOutputFileExtension();
  }

  private IntPtr SwigDirectorMethodDoConversion(IntPtr sourceFile) {
      // The using disposes the temporary SourceFile wrapper as soon as the override returns.
      using(SourceFile tempInObjsourceFile = new SourceFile(sourceFile, true)) {
          Plumbing.IConversionResult result = this.DoConversion(tempInObjsourceFile);
          // The native handle is taken from the result before its wrapper is disposed, and that
          // handle is what native code receives.
          IntPtr handle = result.DetachNativeHandle();
          result.Dispose();
          return handle;
      }
  }

  private void SwigDirectorMethodOnProgress(IntPtr args) {
      // A zero pointer is passed to OnProgress as null, so handlers must allow for null args.
      // OnWarning below does the same.
      this.OnProgress((args == IntPtr.Zero) ? null : new ProgressEventArgs(args, true));
  }

  private void SwigDirectorMethodOnWarning(IntPtr args) {
      this.OnWarning((args == IntPtr.Zero) ? null : new WarningEventArgs(args, true));
  }

  private int SwigDirectorMethodCalcMemorySize() {
    return this.CalcMemorySize();
  }

  /// <summary>
  /// The delegate types give the Cdecl calling convention and the marshalling that native code uses
  /// when it calls back. Each parameter list must match its SwigDirectorMethod target and the
  /// matching native callback signature.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToMarkdownConverter_0();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToMarkdownConverter_1([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToMarkdownConverter_2(IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToMarkdownConverter_3([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToMarkdownConverter_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToMarkdownConverter_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToMarkdownConverter_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToMarkdownConverter_7(IntPtr sourceFile);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToMarkdownConverter_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToMarkdownConverter_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToMarkdownConverter_10();

  /// <summary>
  /// The native handle of this class's object, separate from the handle that the base class holds
  /// for the upcast pointer. It is zeroed on dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. It is cleared on the first Dispose.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes reported to the GC as memory pressure. It stays 0 unless the size was computed and
  /// positive, so Dispose removes only what was added.
  /// </summary>
  private int nativeSize;
  private SwigDelegatePdfToMarkdownConverter_0 swigDelegate0;
  private SwigDelegatePdfToMarkdownConverter_1 swigDelegate1;
  private SwigDelegatePdfToMarkdownConverter_2 swigDelegate2;
  private SwigDelegatePdfToMarkdownConverter_3 swigDelegate3;
  private SwigDelegatePdfToMarkdownConverter_4 swigDelegate4;
  private SwigDelegatePdfToMarkdownConverter_5 swigDelegate5;
  private SwigDelegatePdfToMarkdownConverter_6 swigDelegate6;
  private SwigDelegatePdfToMarkdownConverter_7 swigDelegate7;
  private SwigDelegatePdfToMarkdownConverter_8 swigDelegate8;
  private SwigDelegatePdfToMarkdownConverter_9 swigDelegate9;
  private SwigDelegatePdfToMarkdownConverter_10 swigDelegate10;

  /// <summary>
  /// Parameter signatures for the reflection lookup, indexed to match the delegates. Types 1 and 2
  /// tell the two AddSourceFile overloads apart, and an empty array matches only a parameterless
  /// overload.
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
