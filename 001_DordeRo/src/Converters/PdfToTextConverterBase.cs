/*
 * Wraps a native PDF-to-text converter object, held by pointer, so .NET code can set its text
 * options (encoding, line length, line terminator, header and footer removal, text annotations)
 * and run conversions. Each member forwards to a matching DordeRoNativePINVOKE entry point, then
 * checks for a pending native exception and rethrows it in managed code. The overridable methods
 * choose between two native entry points depending on whether a managed subclass overrides them.
 * The public constructor also registers callback delegates so native code can call back into those
 * managed overrides. Dispose frees the native object only when this wrapper owns it, and returns
 * the memory pressure that was reported to the garbage collector.
 */
namespace DordeRo.Converters {
  using System;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using System.Security.Permissions;
  using System.Text;

  using DordeRo;
  using DordeRo.Plumbing;

  public class PdfToTextConverterBase : PdfToOfficeDocumentConverter {
    /// <summary>
    /// The base is given the upcast pointer with ownership true and calcMemSize false, so the base
    /// does not report memory pressure itself; this class keeps its own ownership flag and reports
    /// pressure once. For example, if GetMemorySize returns 4096, then AddMemoryPressure(4096) runs
    /// and nativeSize stays 4096 until Dispose removes it. A zero pointer, or a size of 0 or less,
    /// adds nothing.
    /// </summary>
    internal PdfToTextConverterBase(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_SWIGSmartPtrUpcast(cPtr), true, false) {
      swigCMemOwnDerived = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
      if (IntPtr.Zero != cPtr && calcMemSize)
        if ((nativeSize = GetMemorySize()) > 0) GC.AddMemoryPressure(nativeSize);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    /// method throwing.
    /// </summary>
    internal static HandleRef getCPtr(PdfToTextConverterBase obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer reuses Dispose, which both finalizer and explicit callers run under the same
    /// lock.
    /// </summary>
    ~PdfToTextConverterBase() {
      Dispose();
    }

    /// <summary>
    /// The ownership flag is cleared before the native delete, and the handle and nativeSize are
    /// zeroed afterwards. A second Dispose, or the finalizer after an explicit Dispose, therefore
    /// deletes nothing and removes no pressure twice. A non-owning wrapper only drops its handle.
    /// </summary>
    public override void Dispose() {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnDerived) {
            swigCMemOwnDerived = false;
            DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToTextConverterBase(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
        if (nativeSize > 0) {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        }
      }
    }
    /// <summary>
    /// Creates and owns a new native converter and asks for its memory size. The pending-exception
    /// check comes before SwigDirectorConnect, so a failed native construction throws before any
    /// callbacks are registered.
    /// </summary>
    public PdfToTextConverterBase() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToTextConverterBase(), true, true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      SwigDirectorConnect();
    }

    /// <summary>
    /// The native side stores a code page number. The getter turns it back into an Encoding, and
    /// the setter sends value.CodePage. For example, UTF-8 travels as 65001.
    /// </summary>
    public System.Text.Encoding Encoding { get { return System.Text.Encoding.GetEncoding(GetEncoding()); } set { SetEncoding(value.CodePage); } }
    private int GetEncoding() {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_GetEncoding(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void SetEncoding(int value) {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_SetEncoding(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// When a subclass overrides Convert, this body is reached through base.Convert() from that
    /// override, so it calls the SwigExplicit entry rather than the ordinary virtual one, which
    /// could dispatch back into the override. Without an override, the ordinary entry is used. The
    /// other overridable methods below follow the same pattern.
    /// </summary>
    public override void Convert() {
      if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_ConvertSwigExplicitPdfToTextConverterBase__SWIG_0(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_Convert__SWIG_0(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public override void AddSourceFile(string fullpath) {
      if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_AddSourceFileSwigExplicitPdfToTextConverterBase__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_AddSourceFile__SWIG_0(swigCPtr, fullpath);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The document crosses as its native pointer; a null document is passed as a zero pointer by
    /// Document.getCPtr.
    /// </summary>
    public override void AddSourceFile(Document document) {
      if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_AddSourceFileSwigExplicitPdfToTextConverterBase__SWIG_1(swigCPtr, Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_AddSourceFile__SWIG_1(swigCPtr, Document.getCPtr(document));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native call returns an int that is cast straight to ConversionStatus.
    /// </summary>
    public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
      DordeRo.Converters.Plumbing.ConversionStatus ret = (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3)) ? (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_ConvertToSwigExplicitPdfToTextConverterBase(swigCPtr, fullpath, overwrite) : (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_ConvertTo(swigCPtr, fullpath, overwrite);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    protected virtual void Close() {
      if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_CloseSwigExplicitPdfToTextConverterBase(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_Close(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    protected virtual string GetSourceFileExtension() {
      string ret = (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_GetSourceFileExtensionSwigExplicitPdfToTextConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_GetSourceFileExtension(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    protected virtual string GetOutputFileExtension() {
      string ret = (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_GetOutputFileExtensionSwigExplicitPdfToTextConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_GetOutputFileExtension(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Hides the inherited DoConversion with new. The returned pointer is wrapped with ownership
    /// false, so disposing the result wrapper does not delete the native result.
    /// </summary>
    protected virtual new DordeRo.Converters.Plumbing.IConversionResult DoConversion(SourceFile sourceFile) {
      IntPtr cPtr = (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_DoConversionSwigExplicitPdfToTextConverterBase(swigCPtr, SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_DoConversion(swigCPtr, SourceFile.getCPtr(sourceFile));
      DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(cPtr, false);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A one-shot conversion from a source path to a destination path that needs no converter
    /// instance. The overload below adds an overwrite flag.
    /// </summary>
    public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName) {
      DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus) DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_Convert__SWIG_1(sourceFileName, destinationFileName);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
      DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus) DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The size reported here is what the callback bridge hands to native code when it asks a
    /// managed subclass for its memory size.
    /// </summary>
    protected virtual int CalcMemorySize() {
      int ret = (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10)) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_CalcMemorySizeSwigExplicitPdfToTextConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_CalcMemorySize(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The native cast yields a zero pointer when value is not this converter type, which becomes
    /// null. Otherwise the result is a new wrapper that owns the pointer and reports its memory
    /// size.
    /// </summary>
    internal new static PdfToTextConverterBase DynamicCast(Converter value) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_DynamicCast(Converter.getCPtr(value));
      PdfToTextConverterBase ret = (cPtr == IntPtr.Zero) ? null : new PdfToTextConverterBase(cPtr, true);
      return ret;
    }

    /// <summary>
    /// The value is passed to and read from the native object as is; no range check happens on the
    /// managed side.
    /// </summary>
    public int LineLength {
      set {
        DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_LineLength_set(swigCPtr, value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }
      get {
        int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_LineLength_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// A flag stored on the native object; it is read back from native each time rather than cached
    /// here.
    /// </summary>
    public bool DetectAndRemoveHeadersAndFooters {
      set {
        DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_DetectAndRemoveHeadersAndFooters_set(swigCPtr, value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }
      get {
        bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_DetectAndRemoveHeadersAndFooters_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// The enum travels as its int value in both directions.
    /// </summary>
    public DordeRo.Converters.Plumbing.LineTerminator LineTerminator {
      set {
        DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_LineTerminator_set(swigCPtr, (int)value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }
      get {
        DordeRo.Converters.Plumbing.LineTerminator ret = (DordeRo.Converters.Plumbing.LineTerminator)DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_LineTerminator_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Another native-side flag, set and read with the same pending-exception check as the other
    /// properties.
    /// </summary>
    public bool TextAnnotationsAsContent {
      set {
        DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_TextAnnotationsAsContent_set(swigCPtr, value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }
      get {
        bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_TextAnnotationsAsContent_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

  /// <summary>
  /// The eleven Cdecl delegate types give the native side the signature of each callback. Their
  /// suffix matches the swigMethodTypes array and swigDelegate field with the same number.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToTextConverterBase_0();
  /// <summary>
  /// Strings crossing in either direction go through the StringMarshaler custom marshaler named in
  /// the attribute.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToTextConverterBase_1([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToTextConverterBase_2(IntPtr document);
  /// <summary>
  /// ConvertTo's status comes back to native code as a plain int.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToTextConverterBase_3([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToTextConverterBase_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]
  internal delegate string SwigDelegatePdfToTextConverterBase_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]
  internal delegate string SwigDelegatePdfToTextConverterBase_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToTextConverterBase_7(IntPtr sourceFile);
  /// <summary>
  /// Progress and warning callbacks receive a raw pointer to their argument object.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToTextConverterBase_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToTextConverterBase_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToTextConverterBase_10();

  /// <summary>
  /// A delegate is created only for methods a subclass overrides; the rest stay null. All eleven
  /// are then passed to the native connect call. Keeping them in fields keeps them reachable for
  /// the garbage collector while this wrapper lives.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToTextConverterBase_0(SwigDirectorConvert__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToTextConverterBase_1(SwigDirectorAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToTextConverterBase_2(SwigDirectorAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToTextConverterBase_3(SwigDirectorConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToTextConverterBase_4(SwigDirectorClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToTextConverterBase_5(SwigDirectorGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToTextConverterBase_6(SwigDirectorGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToTextConverterBase_7(SwigDirectorDoConversion);
    if (SwigDerivedClassHasMethod("FireProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToTextConverterBase_8(SwigDirectorFireProgress);
    if (SwigDerivedClassHasMethod("FireWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToTextConverterBase_9(SwigDirectorFireWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToTextConverterBase_10(SwigDirectorCalcMemorySize);
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToTextConverterBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }
  /// <summary>
  /// Finds the most-derived public or non-public instance method with exactly these parameter
  /// types, and reports true only if its declaring type is a strict subclass. For example, for a
  /// plain PdfToTextConverterBase, the declaring type is the class itself and the result is false.
  /// For a subclass that overrides Close, the result is true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToTextConverterBase));
    return hasDerivedMethod;
  }
  /// <summary>
  /// Called from native code; this runs the virtual Convert, so a managed override executes.
  /// </summary>
  private void SwigDirectorConvert__SWIG_0() {
    Convert();
  }

  private void SwigDirectorAddSourceFile__SWIG_0([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")] string fullpath) {
    AddSourceFile(fullpath);
  }

  /// <summary>
  /// Wraps the incoming pointer without ownership, so the temporary Document never deletes the
  /// native document it was handed.
  /// </summary>
  private void SwigDirectorAddSourceFile__SWIG_1(IntPtr document) {
    AddSourceFile(new Document(document, false));
  }

  /// <summary>
  /// Converts the managed status back to the int the native side expects.
  /// </summary>
  private int SwigDirectorConvertTo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")] string fullpath, bool overwrite) {
    return (int)ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorClose() {
    Close();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]
  private string SwigDirectorGetSourceFileExtension() {
    return GetSourceFileExtension();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]
  private string SwigDirectorGetOutputFileExtension() {
    return GetOutputFileExtension();
  }

  /// <summary>
  /// The source file is wrapped without ownership. The override's result is returned as its raw
  /// native handle.
  /// </summary>
  private IntPtr SwigDirectorDoConversion(IntPtr sourceFile) {
    return DordeRo.Converters.Plumbing.IConversionResult.getCPtr(DoConversion(new SourceFile(sourceFile, false))).Handle;
  }

  /// <summary>
  /// Wraps the native progress arguments without ownership and passes them to OnProgress.
  /// </summary>
  private void SwigDirectorFireProgress(IntPtr args) {
    OnProgress(new ProgressEventArgs(args, false));
  }

  /// <summary>
  /// Same as the progress callback, but for warnings, passing them to OnWarning.
  /// </summary>
  private void SwigDirectorFireWarning(IntPtr args) {
    OnWarning(new WarningEventArgs(args, false));
  }

  /// <summary>
  /// Lets native code obtain the size computed by a managed CalcMemorySize override.
  /// </summary>
  private int SwigDirectorCalcMemorySize() {
    return CalcMemorySize();
  }

  /// <summary>
  /// Parameter-type lists passed to GetMethod so each lookup hits the right overload. For example,
  /// {string} and {Document} tell the two AddSourceFile overloads apart.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(Document) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(bool) };
  private static Type[] swigMethodTypes4 = new Type[] {  };
  private static Type[] swigMethodTypes5 = new Type[] {  };
  private static Type[] swigMethodTypes6 = new Type[] {  };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(SourceFile) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(ProgressEventArgs) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(WarningEventArgs) };
  private static Type[] swigMethodTypes10 = new Type[] {  };

  /// <summary>
  /// Pointer to the native converter, kept in a HandleRef so this wrapper stays reachable during
  /// each native call. It is zero after Dispose.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// This is the size of what will be considered the native buffer
  /// to the CLI garbage collection.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Holds the delegates registered with native code, indexed like the delegate types; entries for
  /// methods that are not overridden stay null.
  /// </summary>
  private SwigDelegatePdfToTextConverterBase_0 swigDelegate0;
  private SwigDelegatePdfToTextConverterBase_1 swigDelegate1;
  private SwigDelegatePdfToTextConverterBase_2 swigDelegate2;
  private SwigDelegatePdfToTextConverterBase_3 swigDelegate3;
  private SwigDelegatePdfToTextConverterBase_4 swigDelegate4;
  private SwigDelegatePdfToTextConverterBase_5 swigDelegate5;
  private SwigDelegatePdfToTextConverterBase_6 swigDelegate6;
  private SwigDelegatePdfToTextConverterBase_7 swigDelegate7;
  private SwigDelegatePdfToTextConverterBase_8 swigDelegate8;
  private SwigDelegatePdfToTextConverterBase_9 swigDelegate9;
  private SwigDelegatePdfToTextConverterBase_10 swigDelegate10;
  }
}
