/*
 * Wraps a native PDF-to-image converter in a managed class: each method and property forwards to a
 * native entry point through the handle in swigCPtr, and then rethrows any native exception left
 * pending. The public constructor creates the native object and then registers callback delegates,
 * so native code can reach methods that subclasses override. Each virtual wrapper checks, at call
 * time, whether the runtime type overrides that method. If it does, the wrapper calls the explicit
 * native entry, so a base call from an override runs the native implementation and does not
 * re-enter the callback. Disposal deletes the native object only when this wrapper owns it, and it
 * undoes the memory pressure reported at construction.
 */
namespace DordeRo.Converters {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>Converts PDF pages into image files.</para>
/// </summary>
public class PdfToImageConverter : GarmeVex {
  /// <summary>
  /// The base class receives the upcast pointer with calcMemSize false, and this class keeps its
  /// own ownership flag and size, so the native size is reported to the GC only once. When cPtr is
  /// zero, no size is computed and no pressure is added.
  /// </summary>
  internal PdfToImageConverter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        // Only a positive size is reported, and nativeSize keeps that value so Dispose can remove
        // exactly the amount that was added.
        nativeSize = GetMemorySize();
        if(nativeSize > 0)
          GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  internal new static HandleRef getCPtr(PdfToImageConverter obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
    // managed NullReferenceException being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so concurrent disposals are serialized.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock( this ) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the delete call, so a second Dispose cannot delete the same
          // native object twice.
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToImageConverter(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object, so later calls pass
        // a null pointer rather than a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      // nativeSize is reset after the pressure is removed, so repeated Dispose calls remove it
      // only once.
      if(nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// The chained constructor sets swigCPtr before this body runs, and the director connection needs
  /// that handle. A native failure during creation is thrown before any callbacks are registered.
  /// </summary>
  public PdfToImageConverter() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToImageConverter(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public override void Convert() {
    // If a subclass overrides Convert, the explicit entry is used; otherwise the virtual native
    // entry is used. For example, for a subclass that overrides Convert and calls base.Convert(),
    // the first branch is taken.
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_ConvertSwigExplicitPdfToImageConverter(swigCPtr);
    else DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_Convert(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void AddSourceFile(String fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_AddSourceFileSwigExplicitPdfToImageConverter__SWIG_0(swigCPtr, fullpath);
    else DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null document reaches native code as a zero handle through Document.getCPtr.
  /// </summary>
  public override void AddSourceFile(DordeRo.Plumbing.Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_AddSourceFileSwigExplicitPdfToImageConverter__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    else DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(String fullpath, bool overwrite) {
    // The native side returns an int, which is cast to ConversionStatus without range checking, so
    // a value with no named member passes through unchanged.
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)(SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_ConvertToSwigExplicitPdfToImageConverter(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_ConvertTo(swigCPtr, fullpath, overwrite));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_CloseSwigExplicitPdfToImageConverter(swigCPtr);
    else DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
  protected virtual String GetSourceFileExtension() {
    String ret = SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_GetSourceFileExtensionSwigExplicitPdfToImageConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_GetSourceFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
  protected virtual String GetOutputFileExtension() {
    String ret = SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_GetOutputFileExtensionSwigExplicitPdfToImageConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_GetOutputFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
  protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(DordeRo.Converters.Converter.SourceFile sourceFile) {
    // The raw pointer returned by native code is wrapped through makeIConversionResult before the
    // pending-exception check.
    DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_DoConversionSwigExplicitPdfToImageConverter(swigCPtr, DordeRo.Converters.Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_DoConversion(swigCPtr, DordeRo.Converters.Converter.SourceFile.getCPtr(sourceFile)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
  protected virtual int CalcMemorySize() {
    // This value is what native code obtains through the CalcMemorySize callback when a subclass
    // overrides it.
    int ret = SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_CalcMemorySizeSwigExplicitPdfToImageConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_CalcMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static PdfToImageConverter DynamicCast(DordeRo.Converters.Converter value) {
    // The native cast returns a zero pointer when value is not a PdfToImageConverter, and in that
    // case the method returns null. Otherwise a new wrapper is created with its ownership flag
    // set.
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_DynamicCast(DordeRo.Converters.Converter.getCPtr(value));
    PdfToImageConverter ret = (cPtr == IntPtr.Zero) ? null : new PdfToImageConverter(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Resolution to use when rasterizing pages.</para>
  /// </summary>
  public int PageDPI {
    set {
      // No range check is done here; the value goes to native code as given.
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_PageDPI_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_PageDPI_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// <para>Output image type.</para>
  /// </summary>
  public DordeRo.Converters.Plumbing.ImageDocumentType OutputType {
    set {
      // The enum is passed as its int value, and the getter casts the int back, so unnamed values
      // pass through in both directions.
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_OutputType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.ImageDocumentType ret = (DordeRo.Converters.Plumbing.ImageDocumentType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_OutputType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// <para>Form of image conversion.</para>
  /// </summary>
  public DordeRo.Converters.Plumbing.ImageConversionType ConversionType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_ConversionType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.ImageConversionType ret = (DordeRo.Converters.Plumbing.ImageConversionType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_ConversionType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// <para>Rendering engine used.</para>
  /// </summary>
  public DordeRo.Pdf.Interop.DrawingCore DrawingCore {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_DrawingCore_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Pdf.Interop.DrawingCore ret = (DordeRo.Pdf.Interop.DrawingCore)DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_DrawingCore_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Cdecl callback signatures that native code invokes. The numeric suffix matches the
  /// swigDelegate field and the swigMethodTypes array for the same method. Input strings use
  /// ConstStringMarshaler, and returned strings use TempStringMarshaler.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToImageConverter_0();
  
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToImageConverter_1([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath);
  
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToImageConverter_2(IntPtr document);
  
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToImageConverter_3([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite);
  
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToImageConverter_4();
  
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate String SwigDelegatePdfToImageConverter_5();
  
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate String SwigDelegatePdfToImageConverter_6();
  
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToImageConverter_7(IntPtr sourceFile);
  
  /// <summary>
  /// Callback shapes for OnProgress and OnWarning; native code passes a raw pointer to the event
  /// arguments.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToImageConverter_8(IntPtr args);
  
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToImageConverter_9(IntPtr args);
  
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToImageConverter_10();
  
  /// <summary>
  /// Handle to the native object at this class's level; it is zeroed on Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on Dispose; it is cleared once the
  /// deletion has been done.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes reported through GC.AddMemoryPressure, or zero when nothing is outstanding.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// The delegates are kept in instance fields so they stay alive while native code holds function
  /// pointers to them. A marshalled delegate that has been collected would leave native code
  /// calling into freed memory.
  /// </summary>
  private SwigDelegatePdfToImageConverter_0 swigDelegate0;
  private SwigDelegatePdfToImageConverter_1 swigDelegate1;
  private SwigDelegatePdfToImageConverter_2 swigDelegate2;
  private SwigDelegatePdfToImageConverter_3 swigDelegate3;
  private SwigDelegatePdfToImageConverter_4 swigDelegate4;
  private SwigDelegatePdfToImageConverter_5 swigDelegate5;
  private SwigDelegatePdfToImageConverter_6 swigDelegate6;
  private SwigDelegatePdfToImageConverter_7 swigDelegate7;
  private SwigDelegatePdfToImageConverter_8 swigDelegate8;
  private SwigDelegatePdfToImageConverter_9 swigDelegate9;
  private SwigDelegatePdfToImageConverter_10 swigDelegate10;
  
  /// <summary>
  /// Creates delegates only for methods the runtime type overrides; every other field stays null
  /// and is passed as null to director_connect. OnProgress and OnWarning always get delegates,
  /// because SwigDerivedClassHasMethod forces true for them.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToImageConverter_0(SwigDirectorMethodConvert);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToImageConverter_1(SwigDirectorMethodAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToImageConverter_2(SwigDirectorMethodAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToImageConverter_3(SwigDirectorMethodConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToImageConverter_4(SwigDirectorMethodClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToImageConverter_5(SwigDirectorMethodGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToImageConverter_6(SwigDirectorMethodGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToImageConverter_7(SwigDirectorMethodDoConversion);
    if (SwigDerivedClassHasMethod("OnProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToImageConverter_8(SwigDirectorMethodOnProgress);
    if (SwigDerivedClassHasMethod("OnWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToImageConverter_9(SwigDirectorMethodOnWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToImageConverter_10(SwigDirectorMethodCalcMemorySize);
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToImageConverter_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }
  
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The lookup matches the exact parameter types, so the two AddSourceFile overloads are told
    // apart by swigMethodTypes1 and swigMethodTypes2. Both public and non-public instance methods
    // are included, which covers the protected virtuals.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false for the type itself. Example: in class MyConv : PdfToImageConverter,
    // an override of Close has DeclaringType MyConv and gives true; without the override
    // DeclaringType is PdfToImageConverter and gives false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToImageConverter));
    // These two names always count as overridden, regardless of the reflection result.
    if ((methodName == "OnProgress") || (methodName == "OnWarning"))
      hasDerivedMethod = true;
    return hasDerivedMethod;
  }

  /// <summary>
  /// Entry point for native code. It dispatches through the virtual method, so a subclass override
  /// runs.
  /// </summary>
  private void SwigDirectorMethodConvert() {
    Convert();
  }

  private void SwigDirectorMethodAddSourceFile__SWIG_0([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath) {
    AddSourceFile(fullpath);
  }

  private void SwigDirectorMethodAddSourceFile__SWIG_1(IntPtr document) {
    // A zero pointer becomes a null argument; otherwise a new Document wrapper around the pointer
    // is passed to the override.
    AddSourceFile((document == IntPtr.Zero) ? null : new DordeRo.Plumbing.Document(document, true));
  }

  private int SwigDirectorMethodConvertTo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite) {
    // The managed status is cast back to int for the native callback signature.
    return (int)ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorMethodClose() {
    Close();
  }

  /// <summary>
  /// The returned string is marshalled back to native code through TempStringMarshaler.
  /// </summary>
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private String SwigDirectorMethodGetSourceFileExtension() {
    return GetSourceFileExtension();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private String SwigDirectorMethodGetOutputFileExtension() {
    return GetOutputFileExtension();
  }

  private IntPtr SwigDirectorMethodDoConversion(IntPtr sourceFile) {
    // The SourceFile wrapper lives only for the duration of the callback, and the using block
    // disposes it when the override returns.
    using (DordeRo.Converters.Converter.SourceFile tempInObjsourceFile = new DordeRo.Converters.Converter.SourceFile(sourceFile, true)) {
      using (DordeRo.Converters.Plumbing.IConversionResult returnValue = DoConversion(tempInObjsourceFile)) {
        // The native handle is taken out through DetachNativeHandle before the using block
        // disposes the managed result, and that handle is what native code receives.
        return returnValue.DetachNativeHandle();
      }
    }
  }

  private void SwigDirectorMethodOnProgress(IntPtr args) {
    // A zero pointer is delivered as null arguments, so overrides of OnProgress must accept null.
    OnProgress((args == IntPtr.Zero) ? null : new ProgressEventArgs(args, true));
  }

  private void SwigDirectorMethodOnWarning(IntPtr args) {
    // As with progress, a zero pointer reaches OnWarning as null.
    OnWarning((args == IntPtr.Zero) ? null : new WarningEventArgs(args, true));
  }

  private int SwigDirectorMethodCalcMemorySize() {
    // Passes the subclass's size back to native code as the callback result.
    return CalcMemorySize();
  }

  /// <summary>
  /// Parameter type lists passed to the reflection lookup, indexed like the delegates. The empty
  /// arrays match the parameterless methods, and the two single-type arrays separate the
  /// AddSourceFile overloads.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{};
  private static Type[] swigMethodTypes1 = new Type[]{typeof(string)};
  private static Type[] swigMethodTypes2 = new Type[]{typeof(DordeRo.Plumbing.Document)};
  private static Type[] swigMethodTypes3 = new Type[]{typeof(string), typeof(bool)};
  private static Type[] swigMethodTypes4 = new Type[]{};
  private static Type[] swigMethodTypes5 = new Type[]{};
  private static Type[] swigMethodTypes6 = new Type[]{};
  private static Type[] swigMethodTypes7 = new Type[]{typeof(DordeRo.Converters.Converter.SourceFile)};
  /// <summary>
  /// Used only with the OnProgress and OnWarning names, whose override check is always forced to
  /// true.
  /// </summary>
  private static Type[] swigMethodTypes8 = new Type[]{typeof(ProgressEventArgs)};
  private static Type[] swigMethodTypes9 = new Type[]{typeof(WarningEventArgs)};
  private static Type[] swigMethodTypes10 = new Type[]{};
}

}
