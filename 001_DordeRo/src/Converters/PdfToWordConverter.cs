/*
 * Wraps a native PDF-to-Word converter object in a managed class. Each method and property passes
 * the native handle to a DordeRoNativePINVOKE entry point and then rethrows any exception the
 * native side left pending. The public constructor creates and owns the native object, then
 * registers callbacks so native code can call eleven managed methods. A callback is registered
 * only when a subclass declares that method, except OnProgress and OnWarning, which are always
 * registered. Each callback turns raw pointers into managed wrappers, runs the managed method and
 * hands the result back as a pointer, int or string. Dispose frees the native object once, if
 * owned, and withdraws the memory pressure the constructor reported.
 */
namespace DordeRo.Converters {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed face of the native converter; instances are built by the public constructor (new native
/// object) or by DynamicCast (existing native object), and must be disposed to release the native
/// side.
/// </summary>
public class PdfToWordConverter : PdfToOfficeDocumentConverter {
  /// <summary>
  /// Native pointer for this type; HandleRef ties it to this wrapper so the wrapper cannot be
  /// collected while a native call is using the pointer. Set to a zero handle by Dispose, after
  /// which calls pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Hides the base class field of the same name, so this class tracks on its own whether it must
  /// delete its native pointer. It is cleared before the delete in Dispose so a second Dispose does
  /// not delete twice.
  /// </summary>
  private new bool swigCMemOwnDerived;
  /// <summary>
  /// Amount last passed to GC.AddMemoryPressure; kept so Dispose can remove exactly the same
  /// amount, then reset to 0.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base class gets the pointer converted to its own native type by the upcast call, while
  /// this class keeps the original pointer. For a zero pointer nothing is measured or reported to
  /// the GC. With calcMemSize true and GetMemorySize returning 4096, the GC is told of 4096 extra
  /// bytes. A result of 0 or less is ignored, so nativeSize stays 0 or negative and Dispose removes
  /// nothing.
  /// </summary>
  internal PdfToWordConverter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        nativeSize = GetMemorySize();
        if (nativeSize > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// Gives native calls the pointer of an object that may be null. Null maps to a zero handle
  /// instead of throwing, so the native side receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(PdfToWordConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps two threads from disposing at once and deleting the native object twice. The
  /// order is: delete the derived native object if owned, clear the handle, let the base release
  /// its part, then remove memory pressure. A wrapper that does not own its pointer only forgets
  /// it, and the native object lives on.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means construction got a null pointer or Dispose already ran, so the delete
      // step is skipped.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToWordConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      // Removing pressure only when nativeSize is positive and then zeroing it keeps
      // AddMemoryPressure and RemoveMemoryPressure balanced across repeated Dispose calls.
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// The delegate types below match, by parameter and return type, the managed methods the native
  /// side can call back. Strings cross through the custom marshalers named in their attributes, and
  /// objects cross as raw IntPtr values.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToWordConverter_0();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToWordConverter_1([param: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToWordConverter_2(IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToWordConverter_3([param: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToWordConverter_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToWordConverter_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToWordConverter_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToWordConverter_7(IntPtr sourceFile);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToWordConverter_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToWordConverter_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToWordConverter_10();

  /// <summary>
  /// Each field holds a callback delegate for as long as this object exists, since the native side
  /// keeps only a function pointer and a collected delegate would leave that pointer dangling. A
  /// field stays null when its method is not overridden.
  /// </summary>
  private SwigDelegatePdfToWordConverter_0 swigDelegate0;
  private SwigDelegatePdfToWordConverter_1 swigDelegate1;
  private SwigDelegatePdfToWordConverter_2 swigDelegate2;
  private SwigDelegatePdfToWordConverter_3 swigDelegate3;
  private SwigDelegatePdfToWordConverter_4 swigDelegate4;
  private SwigDelegatePdfToWordConverter_5 swigDelegate5;
  private SwigDelegatePdfToWordConverter_6 swigDelegate6;
  private SwigDelegatePdfToWordConverter_7 swigDelegate7;
  private SwigDelegatePdfToWordConverter_8 swigDelegate8;
  private SwigDelegatePdfToWordConverter_9 swigDelegate9;
  private SwigDelegatePdfToWordConverter_10 swigDelegate10;

  /// <summary>
  /// Parameter type lists used to find the exact overload by reflection. Array 1 and array 2 tell
  /// the two AddSourceFile overloads apart (string versus Document).
  /// </summary>
  static Type[] swigMethodTypes0 = new Type[] {  };
  static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  static Type[] swigMethodTypes2 = new Type[] { typeof(DordeRo.Plumbing.Document) };
  static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(bool) };
  static Type[] swigMethodTypes4 = new Type[] {  };
  static Type[] swigMethodTypes5 = new Type[] {  };
  static Type[] swigMethodTypes6 = new Type[] {  };
  static Type[] swigMethodTypes7 = new Type[] { typeof(Converter.SourceFile) };
  static Type[] swigMethodTypes8 = new Type[] { typeof(ProgressEventArgs) };
  static Type[] swigMethodTypes9 = new Type[] { typeof(WarningEventArgs) };
  static Type[] swigMethodTypes10 = new Type[] {  };
  /// <summary>
  /// Must run after swigCPtr is set, because the registration call passes that handle. All eleven
  /// delegates are handed over in one call, with null for each method a subclass does not declare.
  /// For example, a subclass that only overrides ConvertTo sends non-null delegates for ConvertTo,
  /// OnProgress and OnWarning and null for the other eight.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToWordConverter_0(SwigDirectorMethodConvert__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToWordConverter_1(SwigDirectorMethodAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToWordConverter_2(SwigDirectorMethodAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToWordConverter_3(SwigDirectorMethodConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToWordConverter_4(SwigDirectorMethodClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToWordConverter_5(SwigDirectorMethodGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToWordConverter_6(SwigDirectorMethodGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToWordConverter_7(SwigDirectorMethodDoConversion);
    if (SwigDerivedClassHasMethod("OnProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToWordConverter_8(SwigDirectorMethodOnProgress);
    if (SwigDerivedClassHasMethod("OnWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToWordConverter_9(SwigDirectorMethodOnWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToWordConverter_10(SwigDirectorMethodCalcMemorySize);
    // After this call the native object can invoke the managed overrides through the non-null
    // delegates.
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  /// <summary>
  /// Finds the instance method (public or not) with exactly these parameter types on the runtime
  /// type. It returns true only if the declaring class is a strict subclass of PdfToWordConverter.
  /// On a plain PdfToWordConverter, Convert is declared by PdfToWordConverter itself, so
  /// IsSubclassOf is false. On a subclass that overrides Convert, the declaring type is that
  /// subclass, so the result is true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    bool hasDerivedMethod = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(PdfToWordConverter));
    // OnProgress and OnWarning count as overridden whatever the reflection lookup says, so their
    // callbacks are always registered and always run.
    if (methodName == "OnProgress" || methodName == "OnWarning") {
      hasDerivedMethod = true;
    }
    return hasDerivedMethod;
  }

  /// <summary>
  /// Called from native code; it dispatches through the virtual Convert, so a subclass override
  /// runs.
  /// </summary>
  private void SwigDirectorMethodConvert__SWIG_0() {
    Convert();
  }

  private void SwigDirectorMethodAddSourceFile__SWIG_0([param: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath) {
    AddSourceFile(fullpath);
  }

  /// <summary>
  /// Wraps the incoming native document with ownership flag true, or passes null when the pointer
  /// is zero.
  /// </summary>
  private void SwigDirectorMethodAddSourceFile__SWIG_1(IntPtr document) {
    AddSourceFile((document == IntPtr.Zero) ? null : new DordeRo.Plumbing.Document(document, true));
  }

  /// <summary>
  /// The managed status enum is returned to native code as its int value.
  /// </summary>
  private int SwigDirectorMethodConvertTo([param: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite) {
    return (int)ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorMethodClose() {
    Close();
  }

  /// <summary>
  /// The returned string goes back to native code through TempStringMarshaler, as the delegate type
  /// declares.
  /// </summary>
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetSourceFileExtension() {
    return GetSourceFileExtension();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetOutputFileExtension() {
    return GetOutputFileExtension();
  }

  /// <summary>
  /// The incoming source pointer is wrapped with ownership flag true inside a using block, so the
  /// wrapper is disposed when the call returns. The override's result is also disposed on return,
  /// but only after DetachNativeHandle has taken its native handle out. That detached handle is
  /// what native code receives. The lambda is invoked at once and only serves to return a value
  /// from inside both using scopes.
  /// </summary>
  private IntPtr SwigDirectorMethodDoConversion(IntPtr sourceFile) {      using(DordeRo.Converters.Converter.SourceFile tempInObjsourceFile = new DordeRo.Converters.Converter.SourceFile(sourceFile, true) )
      return (new Func<IntPtr>(() => {
        using(DordeRo.Converters.Plumbing.IConversionResult result = DoConversion(tempInObjsourceFile))
        {
          IntPtr nativeHandle = result.DetachNativeHandle();
          return nativeHandle;
        }
      }))();
  }

  /// <summary>
  /// Progress and warning callbacks wrap their argument pointer with ownership flag true, or pass
  /// null for a zero pointer, then call the virtual handler.
  /// </summary>
  private void SwigDirectorMethodOnProgress(IntPtr args) {
    OnProgress((args == IntPtr.Zero) ? null : new ProgressEventArgs(args, true));
  }

  private void SwigDirectorMethodOnWarning(IntPtr args) {
    OnWarning((args == IntPtr.Zero) ? null : new WarningEventArgs(args, true));
  }

  /// <summary>
  /// Lets a subclass supply the native memory size through an override of CalcMemorySize.
  /// </summary>
  private int SwigDirectorMethodCalcMemorySize() {
    return CalcMemorySize();
  }

  /// <summary>
  /// Creates a new native converter owned by this wrapper and measures its memory. A native failure
  /// is rethrown before callbacks are connected, so a failed construction never registers
  /// delegates.
  /// </summary>
  public PdfToWordConverter() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToWordConverter(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// When a subclass overrides Convert, this calls the explicit entry point, which runs the native
  /// class's own Convert. This means base.Convert() called from an override does not come back
  /// through the callback into the override. Otherwise it calls the normal entry point. The other
  /// virtual members below follow the same choice.
  /// </summary>
  public override void Convert() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_ConvertSwigExplicitPdfToWordConverter__SWIG_0(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_Convert__SWIG_0(swigCPtr);
    // Native errors are recorded as pending rather than thrown across the boundary; this check
    // turns them into a managed exception right after the call. Every native call in the class is
    // followed by this check.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void AddSourceFile(string fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_AddSourceFileSwigExplicitPdfToWordConverter__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the document's native pointer, or a zero pointer when document is null.
  /// </summary>
  public override void AddSourceFile(DordeRo.Plumbing.Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_AddSourceFileSwigExplicitPdfToWordConverter__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast to ConversionStatus; a C# enum cast does not validate, so values
  /// with no named member pass through unchanged.
  /// </summary>
  public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)(SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_ConvertToSwigExplicitPdfToWordConverter(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_ConvertTo(swigCPtr, fullpath, overwrite));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Protected so that only this class, subclasses and the native callback reach it.
  /// </summary>
  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_CloseSwigExplicitPdfToWordConverter(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  protected virtual string GetSourceFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_GetSourceFileExtensionSwigExplicitPdfToWordConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_GetSourceFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual string GetOutputFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_GetOutputFileExtensionSwigExplicitPdfToWordConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_GetOutputFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned native pointer as an IConversionResult through makeIConversionResult, with
  /// false as its second argument. This differs from the true flag the callback wrappers above pass
  /// for incoming pointers.
  /// </summary>
  protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(Converter.SourceFile sourceFile) {
    DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DoConversionSwigExplicitPdfToWordConverter(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DoConversion(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts a file in one native call with no wrapper instance, so no callbacks or option
  /// properties are involved. The result is the native status cast to ConversionStatus.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_Convert__SWIG_1(sourceFileName, destinationFileName);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same one-shot conversion with an explicit overwrite flag passed to the native side.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without an override, returns the size the native object reports for itself.
  /// </summary>
  protected virtual int CalcMemorySize() {
    int ret = SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_CalcMemorySizeSwigExplicitPdfToWordConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_CalcMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native side whether the given converter is a PdfToWordConverter. A zero result yields
  /// null. Otherwise the result is a new wrapper that owns the returned pointer and reports its
  /// memory size. The pending-exception check runs after that wrapper is built.
  /// </summary>
  internal static PdfToWordConverter DynamicCast(Converter value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DynamicCast(Converter.getCPtr(value));
    PdfToWordConverter ret = (cPtr == IntPtr.Zero) ? null : new PdfToWordConverter(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read-only: there is no setter, and the value comes from the native object on each read.
  /// </summary>
  public bool WordInstalled {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_WordInstalled_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like each option property below, the setter writes straight to the native object and the
  /// getter reads it back. Nothing is cached on the managed side, so the native object holds the
  /// only copy.
  /// </summary>
  public bool DetectToc {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectToc_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectToc_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern as DetectToc for the native list-detection flag.
  /// </summary>
  public bool DetectLists {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectLists_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectLists_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern for the native table-detection flag.
  /// </summary>
  public bool DetectTables {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectTables_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectTables_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern for the native tagged-table flag, which the native side stores apart from
  /// DetectTables.
  /// </summary>
  public bool DetectTaggedTables {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectTaggedTables_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectTaggedTables_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern for the native tiled-page flag.
  /// </summary>
  public bool DetectTiledPages {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectTiledPages_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectTiledPages_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern for the native style-detection flag.
  /// </summary>
  public bool DetectStyles {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectStyles_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectStyles_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern for the native language-detection flag.
  /// </summary>
  public bool DetectLanguage {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectLanguage_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DetectLanguage_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern for the native character-spacing flag.
  /// </summary>
  public bool KeepCharacterSpacing {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_KeepCharacterSpacing_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_KeepCharacterSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern for the native character-scaling flag.
  /// </summary>
  public bool AverageCharacterScaling {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_AverageCharacterScaling_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_AverageCharacterScaling_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern for the native paragraph-indent merge flag.
  /// </summary>
  public bool MergeParagraphIndents {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_MergeParagraphIndents_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_MergeParagraphIndents_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern for the native right-to-left flag.
  /// </summary>
  public bool SupportRightToLeftWritingDirection {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_SupportRightToLeftWritingDirection_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_SupportRightToLeftWritingDirection_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Enum options cross the boundary as int: the setter casts the value to int, and the getter
  /// casts the native int back without checking that it names a defined member.
  /// </summary>
  public DordeRo.Converters.Plumbing.WordDocumentType OutputType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_OutputType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.WordDocumentType ret = (DordeRo.Converters.Plumbing.WordDocumentType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_OutputType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip as OutputType, using ImageAnchoringMode.
  /// </summary>
  public DordeRo.Converters.Plumbing.ImageAnchoringMode ImageAnchoringMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_ImageAnchoringMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.ImageAnchoringMode ret = (DordeRo.Converters.Plumbing.ImageAnchoringMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_ImageAnchoringMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip, using ReconstructionMode.
  /// </summary>
  public DordeRo.Converters.Plumbing.ReconstructionMode ReconstructionMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_ReconstructionMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.ReconstructionMode ret = (DordeRo.Converters.Plumbing.ReconstructionMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_ReconstructionMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip, using HeaderAndFooterMode.
  /// </summary>
  public DordeRo.Converters.Plumbing.HeaderAndFooterMode HeaderAndFooterMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_HeaderAndFooterMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.HeaderAndFooterMode ret = (DordeRo.Converters.Plumbing.HeaderAndFooterMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_HeaderAndFooterMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip, using FootnotesMode.
  /// </summary>
  public DordeRo.Converters.Plumbing.FootnotesMode FootnotesMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_FootnotesMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.FootnotesMode ret = (DordeRo.Converters.Plumbing.FootnotesMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_FootnotesMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip, using MarkupAnnotConversionType.
  /// </summary>
  public DordeRo.Converters.Plumbing.MarkupAnnotConversionType MarkupAnnotConversionType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_MarkupAnnotConversionType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.MarkupAnnotConversionType ret = (DordeRo.Converters.Plumbing.MarkupAnnotConversionType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_MarkupAnnotConversionType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip, using TargetWordFormat.
  /// </summary>
  public DordeRo.Converters.Plumbing.TargetWordFormat TargetWordFormat {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_TargetWordFormat_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.TargetWordFormat ret = (DordeRo.Converters.Plumbing.TargetWordFormat)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_TargetWordFormat_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip, using DocxGraphicObjectWritingMode. As with every member here, calling it
  /// after Dispose passes a zero handle to the native side.
  /// </summary>
  public DordeRo.Converters.Plumbing.DocxGraphicObjectWritingMode DocxGraphicObjectWritingMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DocxGraphicObjectWritingMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.DocxGraphicObjectWritingMode ret = (DordeRo.Converters.Plumbing.DocxGraphicObjectWritingMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverter_DocxGraphicObjectWritingMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
