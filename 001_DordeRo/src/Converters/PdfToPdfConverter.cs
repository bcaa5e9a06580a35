/*
 * Wraps a native PDF-to-PDF converter object in a managed class. Each property and method passes
 * the stored native handle to a DordeRoNativePINVOKE entry point, then checks SWIGPendingException
 * and throws whatever exception the native call left pending. The public constructor creates the
 * native object, reports its memory size to the garbage collector and calls SwigDirectorConnect,
 * which gives native code delegates for calling back into managed overrides. Each virtual method
 * picks between two native entry points, depending on whether a managed subclass overrides it.
 * Dispose frees the native object once, under a lock.
 */
namespace DordeRo.Converters {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed face of the native converter; subclasses may override the virtual members, and native
/// code will then route its calls to those overrides through the delegates registered in
/// SwigDirectorConnect.
/// </summary>
public class PdfToPdfConverter : Converter {
  /// <summary>
  /// Pointer to the native PdfToPdfConverter; set to a zero handle once the object is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; cleared before the
  /// delete so the delete runs at most once.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes reported to the GC with AddMemoryPressure; Dispose removes the same amount and resets it
  /// to zero.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base class gets an upcast of the same pointer, while this class keeps its own handle and
  /// ownership flag for the derived native type.
  /// </summary>
  internal PdfToPdfConverter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // A zero pointer skips the size calculation, so no memory pressure is added for a null
    // wrapper.
    if (System.IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        // The assignment inside the test keeps the size even when it is zero or negative; such a
        // value is never passed to AddMemoryPressure, which rejects non-positive amounts, and
        // Dispose skips removal because nativeSize is not above zero.
        if ((nativeSize = GetMemorySize()) > 0) {
          System.GC.AddMemoryPressure(nativeSize);
        }
      }
    }

  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
  /// the call failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(PdfToPdfConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps two threads from deleting the same native object. Each step guards against
  /// running twice: the ownership flag is cleared before the delete, the handle is zeroed whether
  /// or not it was owned, and nativeSize is reset after the pressure is removed, so a second
  /// Dispose does nothing harmful.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToPdfConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class runs its own cleanup after this class has released its handle.
      base.Dispose(disposing);
      if (nativeSize > 0) {
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }
  /// <summary>
  /// Creates a native object owned by this wrapper, with its memory size counted.
  /// SwigDirectorConnect runs last because it needs swigCPtr, which the chained constructor has
  /// just set.
  /// </summary>
  public PdfToPdfConverter() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToPdfConverter(), true, true) {
    // Checked before connecting delegates, so a failed native construction throws here.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Reads and writes go straight to the native object; nothing is cached on the managed side.
  /// </summary>
  public string OcrLanguage {
    get { return GetOcrLanguage() ; }
    set { SetOcrLanguage(value) ; }
  }

  private string GetOcrLanguage() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_GetOcrLanguage(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetOcrLanguage(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_SetOcrLanguage(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwarded unchanged to the native object, like OcrLanguage.
  /// </summary>
  public string Password {
    get { return GetPassword() ; }
    set { SetPassword(value) ; }
  }

  private string GetPassword() {
    string ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_GetPassword(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetPassword(string value) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_SetPassword(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DordeRo.Converters.Plumbing.TextWatermark TextWatermark {
    get { return GetTextWatermark() ; }
    set { SetTextWatermark(value) ; }
  }

  /// <summary>
  /// Each read wraps the returned pointer in a new TextWatermark, so two reads give two distinct
  /// managed objects. A zero pointer gives null.
  /// </summary>
  private DordeRo.Converters.Plumbing.TextWatermark GetTextWatermark() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_GetTextWatermark(swigCPtr);
    DordeRo.Converters.Plumbing.TextWatermark ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Converters.Plumbing.TextWatermark(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetTextWatermark(DordeRo.Converters.Plumbing.TextWatermark value) {
    // Passing null sends a zero handle, because getCPtr maps null to IntPtr.Zero.
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_SetTextWatermark(swigCPtr, DordeRo.Converters.Plumbing.TextWatermark.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// If a subclass overrides Convert, the SwigExplicit entry runs the native class's own
  /// implementation instead of dispatching back through the director to the override. Otherwise the
  /// ordinary virtual entry is used.
  /// </summary>
  public override void Convert() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_ConvertSwigExplicitPdfToPdfConverter__SWIG_0(swigCPtr);
    } else {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_Convert__SWIG_0(swigCPtr);
    }
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overload that takes a path string; swigMethodTypes1 makes the reflection lookup match only
  /// the string overload.
  /// </summary>
  public override void AddSourceFile(string fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_AddSourceFileSwigExplicitPdfToPdfConverter__SWIG_0(swigCPtr, fullpath);
    } else {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    }
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Document overload; swigMethodTypes2 tells it apart from the string overload. A null
  /// document reaches native code as a null pointer.
  /// </summary>
  public override void AddSourceFile(DordeRo.Plumbing.Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_AddSourceFileSwigExplicitPdfToPdfConverter__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    } else {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    }
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast to ConversionStatus without checking; a value with no named
  /// member still comes back as that number.
  /// </summary>
  public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)(SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_ConvertToSwigExplicitPdfToPdfConverter(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_ConvertTo(swigCPtr, fullpath, overwrite));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code can reach this through swigDelegate4 when a subclass overrides it.
  /// </summary>
  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_CloseSwigExplicitPdfToPdfConverter(swigCPtr);
    } else {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_Close(swigCPtr);
    }
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  protected virtual string GetSourceFileExtension() {
    string ret = (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_GetSourceFileExtensionSwigExplicitPdfToPdfConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_GetSourceFileExtension(swigCPtr));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual string GetOutputFileExtension() {
    string ret = (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_GetOutputFileExtensionSwigExplicitPdfToPdfConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_GetOutputFileExtension(swigCPtr));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The raw native result pointer goes through makeIConversionResult to become a managed
  /// IConversionResult.
  /// </summary>
  protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(SourceFile sourceFile) {
    DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult(SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_DoConversionSwigExplicitPdfToPdfConverter(swigCPtr, SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_DoConversion(swigCPtr, SourceFile.getCPtr(sourceFile)), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static one-call conversion that uses no instance, so no overrides or director callbacks take
  /// part. Each overload maps to its own native entry point.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_Convert__SWIG_1(sourceFileName, destinationFileName);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the two-argument form, with the overwrite choice passed through.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds the OCR language to the overwrite form.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite, string ocrLanguage) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_Convert__SWIG_3(sourceFileName, destinationFileName, overwrite, ocrLanguage);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a ConversionStatus cast from the native int; native code reaches an override of this
  /// through swigDelegate11.
  /// </summary>
  protected virtual DordeRo.Converters.Plumbing.ConversionStatus ApplyWatermark(DordeRo.Pdf.PdfDocument document) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)(SwigDerivedClassHasMethod("ApplyWatermark", swigMethodTypes11) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_ApplyWatermarkSwigExplicitPdfToPdfConverter(swigCPtr, DordeRo.Pdf.PdfDocument.getCPtr(document)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_ApplyWatermark(swigCPtr, DordeRo.Pdf.PdfDocument.getCPtr(document)));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code can ask managed code for the size through swigDelegate10 when a subclass overrides
  /// this.
  /// </summary>
  protected virtual int CalcMemorySize() {
    int ret = (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_CalcMemorySizeSwigExplicitPdfToPdfConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_CalcMemorySize(swigCPtr));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native object behind value is not a PdfToPdfConverter, because the cast
  /// yields a zero pointer. 'new' hides the base class's DynamicCast.
  /// </summary>
  internal new static PdfToPdfConverter DynamicCast(Converter value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_DynamicCast(Converter.getCPtr(value));
    PdfToPdfConverter ret = (cPtr == IntPtr.Zero) ? null : new PdfToPdfConverter(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get and set act directly on the native object's flag.
  /// </summary>
  public bool OcrAlways {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_OcrAlways_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_OcrAlways_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same direct native access as OcrAlways.
  /// </summary>
  public bool OcrAutoRotate {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_OcrAutoRotate_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_OcrAutoRotate_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same direct native access as OcrAlways.
  /// </summary>
  public bool CreateTags {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_CreateTags_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_CreateTags_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The enum crosses as an int. The getter casts back without validation, so for example a native
  /// 7 with no named OcrType member is returned as (OcrType)7.
  /// </summary>
  public DordeRo.Converters.Plumbing.OcrType OcrType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_OcrType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.OcrType ret = (DordeRo.Converters.Plumbing.OcrType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_OcrType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip as OcrType.
  /// </summary>
  public DordeRo.Converters.Plumbing.TextRecoveryEngine OcrEngine {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_OcrEngine_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.TextRecoveryEngine ret = (DordeRo.Converters.Plumbing.TextRecoveryEngine)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_OcrEngine_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same int round trip as OcrType, using the ImageCompression enum from the imaging namespace.
  /// </summary>
  public DordeRo.Imaging.Plumbing.ImageCompression OcrImageCompression {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_OcrImageCompression_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Imaging.Plumbing.ImageCompression ret = (DordeRo.Imaging.Plumbing.ImageCompression)DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_OcrImageCompression_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a delegate only for the methods a subclass overrides; the rest stay null and are
  /// passed as null to director_connect. The delegates are kept in fields so the GC does not
  /// collect them while native code holds their function pointers.
  /// </summary>
  private void SwigDirectorConnect() {
    // Each method name and type array pair here matches the one used in that method's own dispatch
    // test, so the delegates and the explicit-call choice agree.
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToPdfConverter_0(SwigDirectorMethodConvert__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToPdfConverter_1(SwigDirectorMethodAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToPdfConverter_2(SwigDirectorMethodAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToPdfConverter_3(SwigDirectorMethodConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToPdfConverter_4(SwigDirectorMethodClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToPdfConverter_5(SwigDirectorMethodGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToPdfConverter_6(SwigDirectorMethodGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToPdfConverter_7(SwigDirectorMethodDoConversion);
    // SwigDerivedClassHasMethod always answers true for OnProgress and OnWarning, so these two
    // delegates are always created.
    if (SwigDerivedClassHasMethod("OnProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToPdfConverter_8(SwigDirectorMethodOnProgress);
    if (SwigDerivedClassHasMethod("OnWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToPdfConverter_9(SwigDirectorMethodOnWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToPdfConverter_10(SwigDirectorMethodCalcMemorySize);
    if (SwigDerivedClassHasMethod("ApplyWatermark", swigMethodTypes11))
      swigDelegate11 = new SwigDelegatePdfToPdfConverter_11(SwigDirectorMethodApplyWatermark);
    // The order of the twelve delegates must match the order the native director_connect expects.
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToPdfConverter_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11);
  }

  /// <summary>
  /// Looks up the method on the runtime type by exact parameter types, public or not. For a
  /// subclass MyConv that overrides Close, GetMethod returns MyConv.Close, and
  /// MyConv.IsSubclassOf(PdfToPdfConverter) is true. For a plain PdfToPdfConverter the declaring
  /// type is the class itself, and IsSubclassOf is false for the same type.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName,
      System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
      null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToPdfConverter));
    // These two names are forced to true whatever the lookup found.
    if ((methodName == "OnProgress") || (methodName == "OnWarning"))
      hasDerivedMethod = true;
    return hasDerivedMethod;
  }

  /// <summary>
  /// Director callbacks: native code calls these through the delegates, and each one forwards to
  /// the matching virtual member so the override runs.
  /// </summary>
  private void SwigDirectorMethodConvert__SWIG_0() {
    this.Convert();
  }

  /// <summary>
  /// The path string is brought in through the ConstStringMarshaler given in the attribute.
  /// </summary>
  private void SwigDirectorMethodAddSourceFile__SWIG_0([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath) {
    AddSourceFile(fullpath);
  }

  private void SwigDirectorMethodAddSourceFile__SWIG_1(IntPtr document) {
    // Wraps the native pointer in a Document, or passes null for a zero pointer.
    AddSourceFile((document == IntPtr.Zero) ? null : new DordeRo.Plumbing.Document(document, true, true));
  }

  /// <summary>
  /// ConversionStatus goes back to native code as its int value.
  /// </summary>
  private int SwigDirectorMethodConvertTo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite) {
    return (int)ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorMethodClose() {
    Close();
  }

  /// <summary>
  /// The returned string goes back through TempStringMarshaler, as the delegate type declares.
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
  /// The SourceFile wrapper exists only for the call and is disposed when the using block ends. The
  /// result's native handle is detached before the result is disposed, so the handle returned to
  /// native code is taken out of the wrapper first.
  /// </summary>
  private IntPtr SwigDirectorMethodDoConversion(IntPtr sourceFile) {
    using (var tempInObjsourceFile = new SourceFile(sourceFile, true, true)) {
      DordeRo.Converters.Plumbing.IConversionResult result = DoConversion(tempInObjsourceFile);
      IntPtr handle = result.DetachNativeHandle();
      result.Dispose();
      return handle;
    }
  }

  /// <summary>
  /// A zero pointer reaches OnProgress as null; otherwise a new ProgressEventArgs wraps it.
  /// </summary>
  private void SwigDirectorMethodOnProgress(IntPtr args) {
    OnProgress((args == IntPtr.Zero) ? null : new ProgressEventArgs(args, true));
  }

  /// <summary>
  /// Same null handling as OnProgress, with WarningEventArgs.
  /// </summary>
  private void SwigDirectorMethodOnWarning(IntPtr args) {
    OnWarning((args == IntPtr.Zero) ? null : new WarningEventArgs(args, true));
  }

  private int SwigDirectorMethodCalcMemorySize() {
    return CalcMemorySize();
  }

  /// <summary>
  /// The PdfDocument wrapper is disposed after ApplyWatermark returns, and the status goes back as
  /// an int.
  /// </summary>
  private int SwigDirectorMethodApplyWatermark(IntPtr document) {
    using (var tempInObjdocument = new DordeRo.Pdf.PdfDocument(document, true, true)) {
      return (int)ApplyWatermark(tempInObjdocument);
    }
  }

  /// <summary>
  /// Parameter signatures for the reflection lookups. The index of each array matches its delegate
  /// number, and an empty array matches only the parameterless overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(DordeRo.Plumbing.Document) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(bool) };
  private static Type[] swigMethodTypes4 = new Type[] { };
  private static Type[] swigMethodTypes5 = new Type[] { };
  private static Type[] swigMethodTypes6 = new Type[] { };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(SourceFile) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(ProgressEventArgs) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(WarningEventArgs) };
  private static Type[] swigMethodTypes10 = new Type[] { };
  private static Type[] swigMethodTypes11 = new Type[] { typeof(DordeRo.Pdf.PdfDocument) };
  /// <summary>
  /// Delegate types with the Cdecl calling convention that native code uses when it calls back;
  /// their marshaling attributes match the director methods above.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfConverter_0();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfConverter_1([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfConverter_2(IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToPdfConverter_3([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfConverter_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToPdfConverter_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToPdfConverter_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToPdfConverter_7(IntPtr sourceFile);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfConverter_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToPdfConverter_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToPdfConverter_10();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToPdfConverter_11(IntPtr document);
  /// <summary>
  /// Strong references to the delegates given to native code; an entry stays null when its method
  /// is not overridden.
  /// </summary>
  private SwigDelegatePdfToPdfConverter_0 swigDelegate0;
  private SwigDelegatePdfToPdfConverter_1 swigDelegate1;
  private SwigDelegatePdfToPdfConverter_2 swigDelegate2;
  private SwigDelegatePdfToPdfConverter_3 swigDelegate3;
  private SwigDelegatePdfToPdfConverter_4 swigDelegate4;
  private SwigDelegatePdfToPdfConverter_5 swigDelegate5;
  private SwigDelegatePdfToPdfConverter_6 swigDelegate6;
  private SwigDelegatePdfToPdfConverter_7 swigDelegate7;
  private SwigDelegatePdfToPdfConverter_8 swigDelegate8;
  private SwigDelegatePdfToPdfConverter_9 swigDelegate9;
  private SwigDelegatePdfToPdfConverter_10 swigDelegate10;
  private SwigDelegatePdfToPdfConverter_11 swigDelegate11;

}

}
