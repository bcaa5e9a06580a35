using System;
using System.Runtime.InteropServices;

namespace DordeRo.Converters {

/// <summary>
///  Utility PDF-to-PowerPoint converter that can be used to convert from one to other document types.<br/>
/// </summary>
public class PdfToPowerPointConverter : PdfToOfficeDocumentConverter {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;
  private SwigDelegatePdfToPowerPointConverter_0 swigDelegate0;
  private SwigDelegatePdfToPowerPointConverter_1 swigDelegate1;
  private SwigDelegatePdfToPowerPointConverter_2 swigDelegate2;
  private SwigDelegatePdfToPowerPointConverter_3 swigDelegate3;
  private SwigDelegatePdfToPowerPointConverter_4 swigDelegate4;
  private SwigDelegatePdfToPowerPointConverter_5 swigDelegate5;
  private SwigDelegatePdfToPowerPointConverter_6 swigDelegate6;
  private SwigDelegatePdfToPowerPointConverter_7 swigDelegate7;
  private SwigDelegatePdfToPowerPointConverter_8 swigDelegate8;
  private SwigDelegatePdfToPowerPointConverter_9 swigDelegate9;
  private SwigDelegatePdfToPowerPointConverter_10 swigDelegate10;

  /// <summary>
  /// The upcast pointer is passed to the base with ownership true and without its own memory
  /// sizing; this class tracks its own ownership in swigCMemOwnDerived and its own memory pressure
  /// in nativeSize.
  /// </summary>
  internal PdfToPowerPointConverter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : 
      base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // This calculates an approximation of memory consumed by the native handled object.
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        // Memory pressure is added only for a non-null pointer with a positive size. Dispose
        // removes the same amount, so nativeSize must keep this value until then.
        if ((nativeSize = GetMemorySize()) > 0) { GC.AddMemoryPressure(nativeSize); }
      }
    }
  }

  internal static HandleRef getCPtr(PdfToPowerPointConverter obj) {
    // A null converter maps to a zero handle, so native calls get a null pointer instead of a
    // NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock makes Dispose run once even when called from several threads; a second call sees a
  /// zero handle and skips the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The ownership flag is cleared before the native delete, so a repeated call never
          // deletes the same object twice.
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToPowerPointConverter(swigCPtr);
        }
        // The handle is zeroed even for a non-owned pointer, so later calls see that this wrapper
        // has no native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      // Pressure is removed after base.Dispose and nativeSize is reset to 0, so the amount added
      // in the constructor is removed only once.
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Constructs converter object.
  /// </summary>
  public PdfToPowerPointConverter() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToPowerPointConverter(), true) {
    // Native errors are held as a pending exception and rethrown here; the director is connected
    // only after the native object was created without error.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // This must run after the native object exists, because the delegates are registered against
    // swigCPtr.
    SwigDirectorConnect();
  }

  /// <summary>
  /// Perform multiple file conversion. Output files will have the same name(and different filename extension)
  /// and will be placed in a folder set by SetOutputFilesFolder() if it is different from ...
  /// the source files.
  /// </summary>
  public override void Convert() {
    // When a subclass overrides Convert, the explicit native entry runs the base native
    // implementation, so a subclass calling base.Convert() does not re-enter its own override
    // through the director.
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_ConvertSwigExplicitPdfToPowerPointConverter__SWIG_0(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_Convert__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///
  /// Add an input file path to the list of files that will be converted while calling ConvertTo
  /// This method allows adding more than one file and processing them in batch mode.
  ///
  /// </summary>
  /// <param name="fullpath"> A string containing full source file path </param>
  public override void AddSourceFile(string fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_AddSourceFileSwigExplicitPdfToPowerPointConverter__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///
  /// Add an input document to the list of files that will be converted while calling ConvertTo
  /// This method allows adding more than one file and processing them in batch mode.
  ///
  /// </summary>
  /// <param name="document"> A Document object. </param>
  public override void AddSourceFile(DordeRo.Plumbing.Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_AddSourceFileSwigExplicitPdfToPowerPointConverter__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Convert source file to other format
  /// <param name="fullpath">Specifies the name of the file to save the converted result to </param>
  /// <param name="overwrite"> Specifies whether to overwrite the existing file without error</param>
  /// <returns> Status of the conversion result </returns>
  /// </summary>
  public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)(SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_ConvertToSwigExplicitPdfToPowerPointConverter(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_ConvertTo(swigCPtr, fullpath, overwrite));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///
  /// Close the converter, removes all added input documents from the internal list if any,
  /// sets the output directory to an empty string and reinitializes all configuration options
  /// with their default values.
  ///
  /// </summary>
  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_CloseSwigExplicitPdfToPowerPointConverter(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  protected virtual string GetSourceFileExtension() {
    string ret = ((SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_GetSourceFileExtensionSwigExplicitPdfToPowerPointConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_GetSourceFileExtension(swigCPtr)));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual string GetOutputFileExtension() {
    string ret = ((SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_GetOutputFileExtensionSwigExplicitPdfToPowerPointConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_GetOutputFileExtension(swigCPtr)));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(Converter.SourceFile sourceFile) {
    // The wrapper is made with ownership false, so disposing the returned result does not free its
    // native object.
    DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult((SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_DoConversionSwigExplicitPdfToPowerPointConverter(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_DoConversion(swigCPtr, Converter.SourceFile.getCPtr(sourceFile))), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Convert source file to other format
  /// <param name="sourceFileName">Pathname of the source file to convert</param>
  /// <param name="destinationFileName">Specifies the name of the file to save the converted result to, empty string means saving to the source file name</param>
  /// <returns>Status of the conversion result </returns>
  /// </summary>
  public static new DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName) {
    // Both static overloads call native code directly with no instance and no director, so
    // subclass overrides never apply to them.
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_Convert__SWIG_1(sourceFileName, destinationFileName);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Convert source file to other format
  /// <param name="sourceFileName">Pathname of the source file to convert</param>
  /// <param name="destinationFileName">Specifies the name of the file to save the converted result to, empty string means saving to the source file name</param>
  /// <param name="overwrite"> Specifies whether to overwrite the existing file without error</param>
  /// <returns>Status of the conversion result </returns>
  /// </summary>
  public static new DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual int CalcMemorySize() {
    int ret = (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_CalcMemorySizeSwigExplicitPdfToPowerPointConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_CalcMemorySize(swigCPtr));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static PdfToPowerPointConverter DynamicCast(Converter value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_DynamicCast(Converter.getCPtr(value));
    // The cast result gets its own owning wrapper; a zero pointer, meaning the object is not a
    // PdfToPowerPointConverter, returns null.
    PdfToPowerPointConverter ret = (cPtr == IntPtr.Zero) ? null : new PdfToPowerPointConverter(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Warning! For internal use.
  /// <returns>false - if DetectLists option is disabled and true - if DetectLists option is enabled</returns>
  /// </summary>
  public bool DetectLists {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_DetectLists_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_DetectLists_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Specifies whether to convert text annotations into speaker notes or ignore them during conversion.
  /// <param name="value"> Switches text annotation rendering into speaker notes</param>
  /// Default value for this property is false.
  /// <returns> true if text annotations will be rendered into speaker notes, false if text annotations will be ignored</returns>
  /// </summary>
  public bool TextAnnotationsAsSpeakerNotes {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_TextAnnotationsAsSpeakerNotes_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_TextAnnotationsAsSpeakerNotes_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Specifies whether to split tiled slides or not.
  /// <param name="value"> Switches splitting of tiled slides on/off </param>
  /// <returns> true if tiled slides will be split during conversion, false otherwise</returns>
  /// </summary>
  public bool SplitTiledSlides {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_SplitTiledSlides_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_SplitTiledSlides_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DordeRo.Converters.Plumbing.EmbedFontsMode EmbedFontsMode {
    set {
      // The enum is passed as its underlying int, so its values must match the native values.
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_EmbedFontsMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.EmbedFontsMode ret = (DordeRo.Converters.Plumbing.EmbedFontsMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_EmbedFontsMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// deprecated
  /// <param name="value"> Deprecated </param>
  /// <returns> AnnotConversionType::Default value </returns>
  /// </summary>
  [System.Obsolete("MarkupAnnotConversionType is deprecated, please use TextAnnotationsAsSpeakerNotes instead.")]
  public DordeRo.Converters.Plumbing.MarkupAnnotConversionType MarkupAnnotConversionType {
    set {
      // This obsolete property is forwarded to native code as an int, like EmbedFontsMode.
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_MarkupAnnotConversionType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.MarkupAnnotConversionType ret = (DordeRo.Converters.Plumbing.MarkupAnnotConversionType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_MarkupAnnotConversionType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToPowerPointConverter_0(SwigDirectorMethodConvert__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToPowerPointConverter_1(SwigDirectorMethodAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToPowerPointConverter_2(SwigDirectorMethodAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToPowerPointConverter_3(SwigDirectorMethodConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToPowerPointConverter_4(SwigDirectorMethodClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToPowerPointConverter_5(SwigDirectorMethodGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToPowerPointConverter_6(SwigDirectorMethodGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToPowerPointConverter_7(SwigDirectorMethodDoConversion);
    if (SwigDerivedClassHasMethod("OnProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToPowerPointConverter_8(SwigDirectorMethodOnProgress);
    if (SwigDerivedClassHasMethod("OnWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToPowerPointConverter_9(SwigDirectorMethodOnWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToPowerPointConverter_10(SwigDirectorMethodCalcMemorySize);
    // Native code keeps these delegates as function pointers. They are held in instance fields so
    // the garbage collector cannot reclaim them while native code may still call them; a null
    // delegate leaves the native default in place.
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPowerPointConverter_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The exact parameter types in methodTypes pick one overload, so the two AddSourceFile
    // signatures are told apart here; a changed signature in a subclass will not be found as an
    // override.
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Reflection resolves the most-derived override; DeclaringType is a subclass only when a
    // subclass of this class overrides the method, so calls and callbacks go to the managed
    // override rather than looping back into native code.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToPowerPointConverter));
    // OnProgress and OnWarning are always treated as overridden, so their delegates are always
    // created and native code always raises them into managed code, even with no override present.
    if ((methodName == "OnProgress" || methodName == "OnWarning"))
      hasDerivedMethod = true;
    return hasDerivedMethod;
  }

  private void SwigDirectorMethodConvert__SWIG_0() {
    this.Convert();
  }

  /// <summary>
  /// The incoming native string is read through the ConstStringMarshaler; native code keeps
  /// ownership of it.
  /// </summary>
  private void SwigDirectorMethodAddSourceFile__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath) {
    AddSourceFile(fullpath);
  }

  private void SwigDirectorMethodAddSourceFile__SWIG_1(IntPtr document) {
    // A null native pointer becomes a null Document, so an override of AddSourceFile must accept
    // null.
    AddSourceFile((document == IntPtr.Zero) ? null : new DordeRo.Plumbing.Document(document, true));
  }

  private int SwigDirectorMethodConvertTo([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite) {
    // The status enum goes back to native code as its underlying int, so the enum values must
    // match the native ones.
    return (int)ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorMethodClose() {
    Close();
  }

  /// <summary>
  /// The returned string is marshalled back to native code with the TempStringMarshaler, so native
  /// code gets it through that marshaler and not as a managed string.
  /// </summary>
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetSourceFileExtension() {
    return GetSourceFileExtension();
  }

  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetOutputFileExtension() {
    return GetOutputFileExtension();
  }

  private IntPtr SwigDirectorMethodDoConversion(IntPtr sourceFile) {
    // The wrapper is built with ownership true and disposed in the finally block, whether
    // DoConversion returns or throws.
    Converter.SourceFile tempInObjsourceFile = new Converter.SourceFile(sourceFile, true);
    try {
      // Native code takes ownership of the returned handle: it is detached first, so disposing the
      // managed wrapper afterwards does not free the native result that is being returned.
      return new Func<IntPtr>(()=>{ DordeRo.Converters.Plumbing.IConversionResult c = DoConversion(tempInObjsourceFile); IntPtr r = c.DetachNativeHandle(); c.Dispose(); return r; })();
    } finally {
      tempInObjsourceFile.Dispose();
    }
  }

  private void SwigDirectorMethodOnProgress(IntPtr args) {
    // A null native pointer becomes null args, so overrides of OnProgress and OnWarning must
    // handle null.
    OnProgress((args == IntPtr.Zero) ? null : new ProgressEventArgs(args, true));
  }

  private void SwigDirectorMethodOnWarning(IntPtr args) {
    OnWarning((args == IntPtr.Zero) ? null : new WarningEventArgs(args, true));
  }

  private int SwigDirectorMethodCalcMemorySize() {
    return CalcMemorySize();
  }


  /// <summary>
  /// Each array is the parameter list of one overridable method, given in the same order as the
  /// delegates; swigMethodTypes0 and 1 belong to Convert and AddSourceFile(string).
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
  /// <summary>
  /// Cdecl must match the calling convention native code uses for these callbacks, or the stack is
  /// corrupted on return.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPowerPointConverter_0();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPowerPointConverter_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPowerPointConverter_2(IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToPowerPointConverter_3([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPowerPointConverter_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToPowerPointConverter_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToPowerPointConverter_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToPowerPointConverter_7(IntPtr sourceFile);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPowerPointConverter_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPowerPointConverter_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToPowerPointConverter_10();
}
}
