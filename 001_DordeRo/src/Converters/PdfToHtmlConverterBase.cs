/*
 * Wraps a native PDF-to-HTML converter object so managed code can configure it, feed it source
 * files and run conversions, and lets managed subclasses override its virtual steps. Each public
 * call forwards a pointer to the native object through DordeRoNativePINVOKE, then rethrows any
 * error the native side queued in SWIGPendingException. When a subclass overrides a virtual
 * method, SwigDirectorConnect hands native code delegates that call back into that override, and
 * the forwarding methods switch to a non-virtual native entry point to avoid looping back.
 * Ownership of the native object and the memory pressure reported to the GC are released together
 * in Dispose.
 */
using System;
using System.Runtime.InteropServices;
using DordeRo.Converters.Plumbing;
using DordeRo.Plumbing;

namespace DordeRo.Converters
{

/// <summary>
/// Derived converters override Convert, AddSourceFile, ConvertTo, Close, the extension getters,
/// DoConversion or CalcMemorySize; the native side detects those overrides through the registered
/// callbacks.
/// </summary>
public class PdfToHtmlConverterBase : PdfToOfficeDocumentConverter {
  /// <summary>
  /// Raw pointer to the native object, kept apart from the base class's upcast pointer; it is reset
  /// to zero once released so later calls see a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; it is cleared before deletion so a
  /// repeated Dispose cannot delete it twice.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes reported to the GC as memory pressure; it stays 0 when nothing was reported, so Dispose
  /// removes exactly what was added.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base receives the upcast pointer with false as its third argument, which in this
  /// constructor is calcMemSize, so memory pressure is counted only here.
  /// </summary>
  internal PdfToHtmlConverterBase(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // A zero pointer, such as a failed native construction, skips size accounting entirely.
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        // For example, a size of 4096 adds 4096 bytes of pressure, and Dispose later removes the
        // same 4096 and resets the field to 0.
        if ((nativeSize = GetMemorySize()) > 0) {
           System.GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which lets callers pass null straight through to native
  /// calls.
  /// </summary>
  internal new static HandleRef getCPtr(PdfToHtmlConverterBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same cleanup as an explicit Dispose, so an undisposed wrapper still
  /// frees a native object it owns.
  /// </summary>
  ~PdfToHtmlConverterBase() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance serializes concurrent Dispose calls, including one coming from the
    // finalizer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper that does not own the object, such as one built with cMemoryOwn false, only
        // forgets the pointer and leaves deletion to the owner.
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToHtmlConverterBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressing finalization after the first release stops the finalizer from repeating this
      // work later.
      System.GC.SuppressFinalize(this);
      // The base class then releases its own upcast handle inside the same lock.
      base.Dispose();
      // The check-and-zero pair makes repeated Dispose calls remove pressure only once.
      if (nativeSize > 0) {
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates a new owned native object and reports its memory size to the GC.
  /// </summary>
  public PdfToHtmlConverterBase() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToHtmlConverterBase(), true, true) {
    // A failure during native construction is raised here, before any callbacks are registered.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Callbacks are connected last because SwigDirectorConnect passes swigCPtr, which is set only
    // by the chained constructor.
    SwigDirectorConnect();
  }

  public override void Convert() {
    // When a subclass overrides Convert, its delegate is registered with native code, so calling
    // the virtual native Convert from a base call would route back into the override and loop; the
    // explicit entry runs only this class's native implementation.
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_ConvertSwigExplicitPdfToHtmlConverterBase__SWIG_0(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_Convert__SWIG_0(swigCPtr);
    // Every forwarding call checks for an exception the native side stored during the call and
    // rethrows it in managed code.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Routes between the explicit and virtual native entries the same way as Convert, choosing by
  /// the string-parameter signature in swigMethodTypes1.
  /// </summary>
  public override void AddSourceFile(string fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_AddSourceFileSwigExplicitPdfToHtmlConverterBase__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the native pointer of the Document; a null document becomes a zero handle through
  /// Document.getCPtr.
  /// </summary>
  public override void AddSourceFile(Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_AddSourceFileSwigExplicitPdfToHtmlConverterBase__SWIG_1(swigCPtr, Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_AddSourceFile__SWIG_1(swigCPtr, Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result is an integer that is cast to ConversionStatus; a value with no matching
  /// enum member still casts without error.
  /// </summary>
  public override ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    ConversionStatus ret = (ConversionStatus)(SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_ConvertToSwigExplicitPdfToHtmlConverterBase(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_ConvertTo(swigCPtr, fullpath, overwrite));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Protected virtual steps such as this one are meant to be overridden; the native side reaches
  /// an override through the delegate registered in SwigDirectorConnect.
  /// </summary>
  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_CloseSwigExplicitPdfToHtmlConverterBase(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native string result is converted to a managed string before the pending-exception check
  /// runs.
  /// </summary>
  protected virtual string GetSourceFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_GetSourceFileExtensionSwigExplicitPdfToHtmlConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_GetSourceFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual string GetOutputFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_GetOutputFileExtensionSwigExplicitPdfToHtmlConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_GetOutputFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The source file is passed as its native pointer, and the returned pointer is wrapped again as
  /// an IConversionResult.
  /// </summary>
  protected virtual IConversionResult DoConversion(Converter.SourceFile sourceFile) {
    global::System.IntPtr cPtr = SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_DoConversionSwigExplicitPdfToHtmlConverterBase(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_DoConversion(swigCPtr, Converter.SourceFile.getCPtr(sourceFile));
    // The wrapper is built with ownership false, so disposing it does not delete the native
    // result.
    IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(cPtr, false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static one-shot conversion that needs no instance and reports its outcome as a
  /// ConversionStatus.
  /// </summary>
  public static ConversionStatus Convert(string sourceFileName, string destinationFileName) {
    ConversionStatus ret = (ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_Convert__SWIG_1(sourceFileName, destinationFileName);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the two-argument form, with overwrite passed through to the native call.
  /// </summary>
  public static ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
    ConversionStatus ret = (ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static native call taking a path and two folder strings; it returns nothing, so failures
  /// surface only as a pending exception.
  /// </summary>
  public static void RebaseHtml(string path, string oldFolder, string newFolder) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_RebaseHtml(path, oldFolder, newFolder);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Chooses between the explicit and virtual native entries the same way as the other overridable
  /// methods.
  /// </summary>
  protected virtual int CalcMemorySize() {
    int ret = SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_CalcMemorySizeSwigExplicitPdfToHtmlConverterBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_CalcMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native cast yields a zero pointer, meaning the Converter is not of this
  /// native type.
  /// </summary>
  internal static PdfToHtmlConverterBase DynamicCast(Converter value) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_DynamicCast(Converter.getCPtr(value));
    // The new wrapper is created as owner and reports its own memory pressure.
    PdfToHtmlConverterBase ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfToHtmlConverterBase(cPtr, true, true);
    return ret;
  }

  /// <summary>
  /// Each property setter and getter forwards directly to native state and rethrows any pending
  /// native exception.
  /// </summary>
  public int WidthLimit {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_WidthLimit_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_WidthLimit_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DetectLists {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_DetectLists_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_DetectLists_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DetectLanguage {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_DetectLanguage_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_DetectLanguage_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Enum properties are stored natively as ints: the setter casts to int and the getter casts
  /// back, so an unnamed native value comes back as an unnamed enum value.
  /// </summary>
  public HtmlNavigation HtmlNavigation {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_HtmlNavigation_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      HtmlNavigation ret = (HtmlNavigation)DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_HtmlNavigation_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public HtmlSplittingUsing HtmlSplittingUsing {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_HtmlSplittingUsing_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      HtmlSplittingUsing ret = (HtmlSplittingUsing)DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_HtmlSplittingUsing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public HtmlImages Images {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_Images_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      HtmlImages ret = (HtmlImages)DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_Images_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ImageDocumentType ImageType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_ImageType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ImageDocumentType ret = (ImageDocumentType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_ImageType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Only methods a subclass overrides get a delegate; the rest stay null and are passed as null to
  /// native code.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToHtmlConverterBase_0(SwigDirectorConvert__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToHtmlConverterBase_1(SwigDirectorAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToHtmlConverterBase_2(SwigDirectorAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToHtmlConverterBase_3(SwigDirectorConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToHtmlConverterBase_4(SwigDirectorClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToHtmlConverterBase_5(SwigDirectorGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToHtmlConverterBase_6(SwigDirectorGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToHtmlConverterBase_7(SwigDirectorDoConversion);
    if (SwigDerivedClassHasMethod("FireProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToHtmlConverterBase_8(SwigDirectorFireProgress);
    if (SwigDerivedClassHasMethod("FireWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToHtmlConverterBase_9(SwigDirectorFireWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToHtmlConverterBase_10(SwigDirectorCalcMemorySize);
    // The delegates stay referenced in instance fields so the GC keeps them alive while native
    // code holds their function pointers.
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverterBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  /// <summary>
  /// Finds the most derived instance method, public or not, with this name and these exact
  /// parameter types, and reports whether a class below PdfToHtmlConverterBase declares it.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // For a plain PdfToHtmlConverterBase the method is declared on this class itself, IsSubclassOf
    // returns false, and the result is false; for a subclass overriding Convert it is true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToHtmlConverterBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Callback targets run on native calls and dispatch virtually, so they reach the subclass
  /// override.
  /// </summary>
  private void SwigDirectorConvert__SWIG_0() {
    this.Convert();
  }

  /// <summary>
  /// The string argument is converted from native memory by the custom StringMarshaler.
  /// </summary>
  private void SwigDirectorAddSourceFile__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(DordeRo.Interop.StringMarshaler))] string fullpath) {
    this.AddSourceFile(fullpath);
  }

  /// <summary>
  /// The document is wrapped without ownership, since native code keeps the object it passed in.
  /// </summary>
  private void SwigDirectorAddSourceFile__SWIG_1(global::System.IntPtr document) {
    this.AddSourceFile(new DordeRo.Plumbing.Document(document, false));
  }

  /// <summary>
  /// The managed ConversionStatus is returned to native code as an int.
  /// </summary>
  private int SwigDirectorConvertTo([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(DordeRo.Interop.StringMarshaler))] string fullpath, bool overwrite) {
    return (int)this.ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorClose() {
    this.Close();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(DordeRo.Interop.StringMarshaler))]
  private string SwigDirectorGetSourceFileExtension() {
    return this.GetSourceFileExtension();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(DordeRo.Interop.StringMarshaler))]
  private string SwigDirectorGetOutputFileExtension() {
    return this.GetOutputFileExtension();
  }

  /// <summary>
  /// The result's native handle is returned, so native code receives the pointer behind whatever
  /// IConversionResult the override produced.
  /// </summary>
  private global::System.IntPtr SwigDirectorDoConversion(global::System.IntPtr sourceFile) {
    return DordeRo.Converters.Plumbing.IConversionResult.getCPtr(this.DoConversion(new DordeRo.Converters.Converter.SourceFile(sourceFile, false))).Handle;
  }

  /// <summary>
  /// Progress and warning arguments are wrapped without ownership and passed to the OnProgress and
  /// OnWarning handlers.
  /// </summary>
  private void SwigDirectorFireProgress(global::System.IntPtr args) {
    this.OnProgress(new ProgressEventArgs(args, false));
  }

  private void SwigDirectorFireWarning(global::System.IntPtr args) {
    this.OnWarning(new WarningEventArgs(args, false));
  }

  /// <summary>
  /// Lets a subclass supply the memory size that native code requests.
  /// </summary>
  private int SwigDirectorCalcMemorySize() {
    return this.CalcMemorySize();
  }

  /// <summary>
  /// Each delegate uses the Cdecl convention and matches one native callback slot; the suffix
  /// number pairs it with a swigDelegate field and a swigMethodTypes array.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToHtmlConverterBase_0();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToHtmlConverterBase_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(DordeRo.Interop.StringMarshaler))] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToHtmlConverterBase_2(global::System.IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToHtmlConverterBase_3([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(DordeRo.Interop.StringMarshaler))] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToHtmlConverterBase_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(DordeRo.Interop.StringMarshaler))]
  internal delegate string SwigDelegatePdfToHtmlConverterBase_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(DordeRo.Interop.StringMarshaler))]
  internal delegate string SwigDelegatePdfToHtmlConverterBase_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate global::System.IntPtr SwigDelegatePdfToHtmlConverterBase_7(global::System.IntPtr sourceFile);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToHtmlConverterBase_8(global::System.IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToHtmlConverterBase_9(global::System.IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToHtmlConverterBase_10();

  /// <summary>
  /// These fields hold null unless SwigDirectorConnect created a delegate for that slot.
  /// </summary>
  private SwigDelegatePdfToHtmlConverterBase_0 swigDelegate0;
  private SwigDelegatePdfToHtmlConverterBase_1 swigDelegate1;
  private SwigDelegatePdfToHtmlConverterBase_2 swigDelegate2;
  private SwigDelegatePdfToHtmlConverterBase_3 swigDelegate3;
  private SwigDelegatePdfToHtmlConverterBase_4 swigDelegate4;
  private SwigDelegatePdfToHtmlConverterBase_5 swigDelegate5;
  private SwigDelegatePdfToHtmlConverterBase_6 swigDelegate6;
  private SwigDelegatePdfToHtmlConverterBase_7 swigDelegate7;
  private SwigDelegatePdfToHtmlConverterBase_8 swigDelegate8;
  private SwigDelegatePdfToHtmlConverterBase_9 swigDelegate9;
  private SwigDelegatePdfToHtmlConverterBase_10 swigDelegate10;

  /// <summary>
  /// Parameter signatures used by reflection to find overrides; index n goes with delegate n, and
  /// arrays 1 and 2 keep the two AddSourceFile overloads apart.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(DordeRo.Plumbing.Document) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string),typeof(bool) };
  private static Type[] swigMethodTypes4 = new Type[] {  };
  private static Type[] swigMethodTypes5 = new Type[] {  };
  private static Type[] swigMethodTypes6 = new Type[] {  };
  /// <summary>
  /// Entries 8 and 9 describe FireProgress and FireWarning, which are looked up by reflection only
  /// to decide whether their callbacks are registered.
  /// </summary>
  private static Type[] swigMethodTypes7 = new Type[] { typeof(Converter.SourceFile) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(ProgressEventArgs) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(WarningEventArgs) };
  private static Type[] swigMethodTypes10 = new Type[] {  };
}

}
