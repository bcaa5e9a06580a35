/*
 * Wraps a native PDF-to-Word converter object in a managed class. Its methods, properties and
 * static Convert overloads call DordeRoNativePINVOKE on the held handle, and most of them rethrow
 * any SWIGPendingException the native call left pending. It also lets managed subclasses change
 * converter behaviour: the public constructor builds the native object and then runs
 * SwigDirectorConnect, which uses reflection to find the virtual methods a subclass redeclares. It
 * hands native code one delegate per method, so native calls come back through the SwigDirector*
 * trampolines into those overrides. An instance may own its native object, and Dispose, also run
 * by the finalizer, deletes it at most once, clears the handle and removes the GC memory pressure
 * added at construction.
 */
namespace DordeRo.Converters {
 using System;
 using System.Runtime.InteropServices;
 using DordeRo.Interop;
 
public class PdfToWordConverterBase : PdfToOfficeDocumentConverter {
  /// <summary>
  /// Raw native pointer for this wrapper's own view of the object; getCPtr and every native call in
  /// this class read it, and Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
   /// <summary>
   /// True while this wrapper is responsible for deleting the native object; it is cleared before
   /// the delete so a second Dispose cannot delete it again.
   /// </summary>
   private bool swigCMemOwnDerived;
   /// <summary>
   /// Byte count reported to the GC as memory pressure at construction; Dispose removes the same
   /// amount and sets it back to 0.
   /// </summary>
   private int nativeSize;
  /// <summary>
  /// The pointer is upcast natively before it goes to the base class, which gets true and false for
  /// its two flags. For example, a nonzero pointer with calcMemSize left true and a GetMemorySize
  /// of 4096 adds 4096 bytes of GC pressure. That same 4096 is removed again on Dispose.
  /// </summary>
  internal PdfToWordConverterBase(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // A zero pointer has no native memory to measure, and callers pass calcMemSize false to skip
    // the size query entirely; in both cases nativeSize stays 0 and Dispose removes no pressure.
    if (IntPtr.Zero == cPtr || !calcMemSize)  return;
    if ((nativeSize = GetMemorySize()) > 0)
      GC.AddMemoryPressure(nativeSize);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
  /// managed side throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(PdfToWordConverterBase obj) {
    return (!(obj == null)) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// The finalizer only runs Dispose, which frees owned native memory for wrappers that were never
  /// disposed explicitly.
  /// </summary>
  ~PdfToWordConverterBase() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance serialises an explicit Dispose with the finalizer or another thread,
    // so the ownership flag and handle are checked and reset together.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object; a non-owning one just forgets the
        // pointer.
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToWordConverterBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once disposed, the finalizer has nothing left to do, so it is suppressed before the base
      // class releases its own state.
      GC.SuppressFinalize(this);
      base.Dispose();
      // Zero or negative means no pressure was added, which happens for zero pointers, for
      // calcMemSize false, and on every Dispose after the first.
      if (nativeSize <= 0) return;
      GC.RemoveMemoryPressure(nativeSize);
      nativeSize = 0;
    }
  }

  /// <summary>
  /// Creates a new native converter that this wrapper owns and measures for memory pressure.
  /// </summary>
  public PdfToWordConverterBase() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToWordConverterBase(), true) {
      // The pending-exception check runs before the director is connected, so a failed native
      // construction throws without native code receiving any callbacks.
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      // Connection needs swigCPtr, which the chained constructor has already set.
      SwigDirectorConnect();
  }

  /// <summary>
  /// Each delegate type below matches one overridable method's native callback signature with cdecl
  /// calling convention; the numeric suffix pairs it with the swigMethodTypes array and
  /// swigDelegate field of the same number.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToWordConverterBase_0();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToWordConverterBase_1([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToWordConverterBase_2(IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToWordConverterBase_3([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToWordConverterBase_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(StringMarshaler))]
  internal delegate string SwigDelegatePdfToWordConverterBase_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(StringMarshaler))]
  internal delegate string SwigDelegatePdfToWordConverterBase_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToWordConverterBase_7(IntPtr sourceFile);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToWordConverterBase_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToWordConverterBase_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToWordConverterBase_10();

  /// <summary>
  /// Parameter type lists used by SwigDerivedClassHasMethod to pick the exact overload by
  /// signature. Arrays 1 and 2 tell the string and Document versions of AddSourceFile apart; 0, 4,
  /// 5, 6 and 10 describe parameterless methods.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(global::DordeRo.Plumbing.Document) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(bool) };
  private static Type[] swigMethodTypes4 = new Type[] {};
  private static Type[] swigMethodTypes5 = new Type[] {};
  private static Type[] swigMethodTypes6 = new Type[] {};
  private static Type[] swigMethodTypes7 = new Type[] { typeof(global::DordeRo.Converters.Converter.SourceFile) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(global::DordeRo.ProgressEventArgs) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(global::DordeRo.WarningEventArgs) };
  private static Type[] swigMethodTypes10 = new Type[] {};
  /// <summary>
  /// Delegates are held in instance fields so they stay reachable for the wrapper's lifetime. The
  /// garbage collector does not track function pointers handed to native code, so a delegate
  /// referenced only from native code could be collected while still in use.
  /// </summary>
  private SwigDelegatePdfToWordConverterBase_0 swigDelegate0;
  private SwigDelegatePdfToWordConverterBase_1 swigDelegate1;
  private SwigDelegatePdfToWordConverterBase_2 swigDelegate2;
  private SwigDelegatePdfToWordConverterBase_3 swigDelegate3;
  private SwigDelegatePdfToWordConverterBase_4 swigDelegate4;
  private SwigDelegatePdfToWordConverterBase_5 swigDelegate5;
  private SwigDelegatePdfToWordConverterBase_6 swigDelegate6;
  private SwigDelegatePdfToWordConverterBase_7 swigDelegate7;
  private SwigDelegatePdfToWordConverterBase_8 swigDelegate8;
  private SwigDelegatePdfToWordConverterBase_9 swigDelegate9;
  private SwigDelegatePdfToWordConverterBase_10 swigDelegate10;

  /// <summary>
  /// A delegate is created only for methods the runtime subclass redeclares; the rest stay null and
  /// are passed to native code that way.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToWordConverterBase_0(SwigDirectorConvert__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToWordConverterBase_1(SwigDirectorAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToWordConverterBase_2(SwigDirectorAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToWordConverterBase_3(SwigDirectorConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToWordConverterBase_4(SwigDirectorClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToWordConverterBase_5(SwigDirectorGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToWordConverterBase_6(SwigDirectorGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToWordConverterBase_7(SwigDirectorDoConversion);
    if (SwigDerivedClassHasMethod("FireProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToWordConverterBase_8(SwigDirectorFireProgress);
    if (SwigDerivedClassHasMethod("FireWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToWordConverterBase_9(SwigDirectorFireWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToWordConverterBase_10(SwigDirectorCalcMemorySize);
    // All eleven delegate slots are passed in one call, in the fixed order 0 to 10, which must
    // match the order the native side expects.
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  /// <summary>
  /// The lookup runs on the runtime type, so it finds a subclass's redeclaration. For a plain
  /// PdfToWordConverterBase the method's declaring type is the class itself, and IsSubclassOf
  /// returns false for a type compared with itself. For class MyConv : PdfToWordConverterBase
  /// overriding GetOutputFileExtension, the declaring type is MyConv and the result is true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Both public and non-public instance methods are searched, because several overridable
    // members here are protected.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToWordConverterBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Each SwigDirector method is the target of one delegate. Native code calls it, and it forwards
  /// to the virtual managed method so the subclass override runs.
  /// </summary>
  private void SwigDirectorConvert__SWIG_0() {
    Convert();
  }

  private void SwigDirectorAddSourceFile__SWIG_0([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string fullpath) {
    AddSourceFile(fullpath);
  }

  /// <summary>
  /// The native document pointer is wrapped in a new managed Document, with false and true as its
  /// second and third constructor arguments, before the managed overload is called.
  /// </summary>
  private void SwigDirectorAddSourceFile__SWIG_1(IntPtr document) {
    AddSourceFile(new global::DordeRo.Plumbing.Document(document, false, true));
  }

  /// <summary>
  /// The managed ConversionStatus enum is returned to native code as its underlying int.
  /// </summary>
  private int SwigDirectorConvertTo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))] string fullpath, bool overwrite) {
    return (int)(ConvertTo(fullpath, overwrite));
  }

  private void SwigDirectorClose() {
    Close();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))]
  private string SwigDirectorGetSourceFileExtension() {
    return GetSourceFileExtension();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(StringMarshaler))]
  private string SwigDirectorGetOutputFileExtension() {
    return GetOutputFileExtension();
  }

  /// <summary>
  /// The source pointer is wrapped in a SourceFile, the managed DoConversion runs, and only the raw
  /// handle of the returned result goes back to native code.
  /// </summary>
  private IntPtr SwigDirectorDoConversion(IntPtr sourceFile) {
    return global::DordeRo.Converters.Plumbing.IConversionResult.getCPtr(DoConversion(new global::DordeRo.Converters.Converter.SourceFile(sourceFile, false, true))).Handle;
  }

  /// <summary>
  /// The native event-args pointer is wrapped without ownership (false) and passed to OnProgress so
  /// managed handlers see the event.
  /// </summary>
  private void SwigDirectorFireProgress(IntPtr args) {
    OnProgress(new ProgressEventArgs(args, false));
  }

  /// <summary>
  /// Same pattern as progress: the native warning args are wrapped without ownership and raised
  /// through OnWarning.
  /// </summary>
  private void SwigDirectorFireWarning(IntPtr args) {
    OnWarning(new WarningEventArgs(args, false));
  }

  /// <summary>
  /// Lets native code query a subclass's own memory-size calculation.
  /// </summary>
  private int SwigDirectorCalcMemorySize() {
    return CalcMemorySize();
  }

  /// <summary>
  /// A subclass override routes here through the explicit entry, which reaches the native base
  /// implementation instead of dispatching back through the director to the override. Without a
  /// subclass override the ordinary virtual native entry is used. The reflection check runs on
  /// every call.
  /// </summary>
  protected virtual new void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_CloseSwigExplicitPdfToWordConverterBase(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same explicit-versus-virtual dispatch as Close, returning the native string after the
  /// pending-exception check.
  /// </summary>
  protected virtual new string GetSourceFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_GetSourceFileExtensionSwigExplicitPdfToWordConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_GetSourceFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors GetSourceFileExtension for the output side, with the same dispatch rule and the same
  /// check before returning.
  /// </summary>
  protected virtual new string GetOutputFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_GetOutputFileExtensionSwigExplicitPdfToWordConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_GetOutputFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result pointer is turned into a managed IConversionResult by makeIConversionResult,
  /// with false as its second argument, and then the pending-exception check runs.
  /// </summary>
  protected virtual new global::DordeRo.Converters.Plumbing.IConversionResult DoConversion(global::DordeRo.Converters.Converter.SourceFile sourceFile) {
    global::DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_DoConversionSwigExplicitPdfToWordConverterBase(swigCPtr, global::DordeRo.Converters.Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_DoConversion(swigCPtr, global::DordeRo.Converters.Converter.SourceFile.getCPtr(sourceFile)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Public override of the base converter's entry point; whether a subclass redeclares Convert()
  /// picks the native entry point.
  /// </summary>
  public override void Convert() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_ConvertSwigExplicitPdfToWordConverterBase__SWIG_0(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_Convert__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds a source by path; the explicit native entry is chosen only when a subclass redeclares
  /// this string overload, which is identified by swigMethodTypes1.
  /// </summary>
  public override void AddSourceFile(string fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_AddSourceFileSwigExplicitPdfToWordConverterBase__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Document overload; getCPtr of a null document passes a zero handle to native code.
  /// </summary>
  public override void AddSourceFile(global::DordeRo.Plumbing.Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_AddSourceFileSwigExplicitPdfToWordConverterBase__SWIG_1(swigCPtr, global::DordeRo.Plumbing.Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_AddSourceFile__SWIG_1(swigCPtr, global::DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to ConversionStatus without range checking, so an unlisted native code
  /// becomes an undefined enum value.
  /// </summary>
  public override global::DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    global::DordeRo.Converters.Plumbing.ConversionStatus ret = (global::DordeRo.Converters.Plumbing.ConversionStatus)(SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_ConvertToSwigExplicitPdfToWordConverterBase(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_ConvertTo(swigCPtr, fullpath, overwrite));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static one-shot conversion that needs no instance; it runs a separate native entry with only
  /// the two file names.
  /// </summary>
  public static global::DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName) {
    global::DordeRo.Converters.Plumbing.ConversionStatus ret = (global::DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_Convert__SWIG_1(sourceFileName, destinationFileName);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the two-argument overload, with the overwrite flag passed through to native code.
  /// </summary>
  public static global::DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
    global::DordeRo.Converters.Plumbing.ConversionStatus ret = (global::DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same dispatch rule as the other overridable methods; the value it yields is what
  /// the native side can use for the memory-pressure figure.
  /// </summary>
  protected virtual new int CalcMemorySize() {
    int ret = SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_CalcMemorySizeSwigExplicitPdfToWordConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_CalcMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native cast, meaning the converter is not this type, yields null.
  /// Otherwise a new wrapper is created with ownership true, and it computes its memory size by
  /// default.
  /// </summary>
  internal static PdfToWordConverterBase DynamicCast(global::DordeRo.Converters.Converter value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_DynamicCast(global::DordeRo.Converters.Converter.getCPtr(value));
    PdfToWordConverterBase ret = (cPtr == IntPtr.Zero) ? null : new PdfToWordConverterBase(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Read-only; there is no setter, so the value comes only from the native object.
  /// </summary>
  public bool WordInstalled {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_WordInstalled_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This and each bool option below write straight through to the native object on set and read it
  /// back on get, so no value is cached in managed memory.
  /// </summary>
  public bool DetectToc {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_DetectToc_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_DetectToc_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DetectLists {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_DetectLists_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_DetectLists_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DetectTables {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_DetectTables_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_DetectTables_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DetectStyles {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_DetectStyles_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_DetectStyles_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DetectLanguage {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_DetectLanguage_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_DetectLanguage_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool KeepCharacterSpacing {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_KeepCharacterSpacing_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_KeepCharacterSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool AverageCharacterScaling {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_AverageCharacterScaling_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_AverageCharacterScaling_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool MergeParagraphIndents {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_MergeParagraphIndents_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_MergeParagraphIndents_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool SupportRightToLeftWritingDirection {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_SupportRightToLeftWritingDirection_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_SupportRightToLeftWritingDirection_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Enum options cross the boundary as their underlying int. The getter's cast does not validate,
  /// so any int the native side returns becomes a value of this enum type.
  /// </summary>
  public global::DordeRo.Converters.Plumbing.WordDocumentType OutputType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_OutputType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.WordDocumentType ret = (global::DordeRo.Converters.Plumbing.WordDocumentType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_OutputType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip as OutputType, applied to the image anchoring mode.
  /// </summary>
  public global::DordeRo.Converters.Plumbing.ImageAnchoringMode ImageAnchoringMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_ImageAnchoringMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.ImageAnchoringMode ret = (global::DordeRo.Converters.Plumbing.ImageAnchoringMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_ImageAnchoringMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip, for the reconstruction mode.
  /// </summary>
  public global::DordeRo.Converters.Plumbing.ReconstructionMode ReconstructionMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_ReconstructionMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.ReconstructionMode ret = (global::DordeRo.Converters.Plumbing.ReconstructionMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_ReconstructionMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip, for the header and footer handling mode.
  /// </summary>
  public global::DordeRo.Converters.Plumbing.HeaderAndFooterMode HeaderAndFooterMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_HeaderAndFooterMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.HeaderAndFooterMode ret = (global::DordeRo.Converters.Plumbing.HeaderAndFooterMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_HeaderAndFooterMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip, for how markup annotations are converted; the pending-exception check
  /// follows both set and get.
  /// </summary>
  public global::DordeRo.Converters.Plumbing.MarkupAnnotConversionType MarkupAnnotConversionType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_MarkupAnnotConversionType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::DordeRo.Converters.Plumbing.MarkupAnnotConversionType ret = (global::DordeRo.Converters.Plumbing.MarkupAnnotConversionType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToWordConverterBase_MarkupAnnotConversionType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
