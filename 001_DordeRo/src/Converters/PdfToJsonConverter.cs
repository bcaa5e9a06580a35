/*
 * Wraps a native PDF-to-JSON converter object in a managed class whose methods, properties and
 * static helpers each call a P/Invoke entry point and then rethrow any exception the native side
 * left pending. Each virtual method asks SwigDerivedClassHasMethod whether a managed subclass
 * overrides it and, if so, calls the "SwigExplicit" entry point instead of the plain one. The
 * public constructor creates the native object, then SwigDirectorConnect hands native code
 * delegates that route back into managed overrides. swigCPtr, swigCMemOwnDerived and nativeSize
 * are shared by construction and Dispose, which frees the native object only when this wrapper
 * owns it and removes the GC memory pressure added at construction.
 */
namespace DordeRo.Converters {

using System;
using System.Runtime.InteropServices;

public class PdfToJsonConverter : PdfToOfficeDocumentConverter {
  /// <summary>
  /// The base class gets the upcast pointer with calcMemSize false, so the native size is measured
  /// and memory pressure is added only once, here, rather than again in the base.
  /// </summary>
  internal PdfToJsonConverter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_SWIGSmartPtrUpcast(cPtr), true, false) {
    // Ownership is recorded before anything else, because Dispose deletes the native object only
    // while this flag is true.
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // A zero pointer gets no size query, so a wrapper around nothing adds no memory pressure.
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        // Pressure is added only for a positive size, and the amount is kept in nativeSize so
        // Dispose removes exactly that amount. For example, a reported size of 4096 adds 4096 here
        // and removes 4096 later; a size of 0 adds nothing.
        if ((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
  /// call failing with a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(PdfToJsonConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock stops two threads from disposing at the same time. Calling Dispose again is harmless:
  /// the handle is already zero, the ownership flag is false and nativeSize is 0, so nothing is
  /// deleted or removed twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the delete call, so a re-entrant or repeated Dispose cannot
          // delete the same native object twice.
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToJsonConverter(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object, so later calls pass
        // a null pointer rather than one to memory that may be freed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class then releases its own state. It runs inside the same lock, after this class
      // has finished with the derived pointer.
      base.Dispose(disposing);
      // nativeSize is reset to 0 so the same pressure is never removed twice.
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Passes ownership true and calcMemSize true, so this instance deletes the native object on
  /// Dispose and reports its size to the GC.
  /// </summary>
  public PdfToJsonConverter() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToJsonConverter(), true, true) {
    // If native construction raised an error, it is thrown here, before any delegates are handed
    // to the native object.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // This must follow the chained constructor, because it uses swigCPtr, which that constructor
    // sets.
    SwigDirectorConnect();
  }

  /// <summary>
  /// All overridable methods follow this pattern. When the runtime type is a subclass that declares
  /// Convert, the SwigExplicit entry point is called; otherwise the plain one is. For example, a
  /// plain PdfToJsonConverter takes the else branch.
  /// </summary>
  public override void Convert() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_ConvertSwigExplicitPdfToJsonConverter__SWIG_0(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_Convert__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds a source by path; the string goes straight to the native call.
  /// </summary>
  public override void AddSourceFile(string fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_AddSourceFileSwigExplicitPdfToJsonConverter__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds an already-open Document. A null document reaches the native side as a zero handle
  /// through Document.getCPtr.
  /// </summary>
  public override void AddSourceFile(DordeRo.Plumbing.Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_AddSourceFileSwigExplicitPdfToJsonConverter__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer is cast to ConversionStatus. A C# enum cast accepts any integer, so a value
  /// outside the enum's named members passes through unchanged.
  /// </summary>
  public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)(SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_ConvertToSwigExplicitPdfToJsonConverter(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_ConvertTo(swigCPtr, fullpath, overwrite));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Protected and virtual, so a subclass can override it; the native side reaches an override
  /// through delegate 4.
  /// </summary>
  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_CloseSwigExplicitPdfToJsonConverter(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native string for the source extension, or a subclass override's result when one
  /// is declared.
  /// </summary>
  protected virtual string GetSourceFileExtension() {
    string ret = (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_GetSourceFileExtensionSwigExplicitPdfToJsonConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_GetSourceFileExtension(swigCPtr));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counterpart of GetSourceFileExtension for the output side, reached from native code through
  /// delegate 6.
  /// </summary>
  protected virtual string GetOutputFileExtension() {
    string ret = (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_GetOutputFileExtensionSwigExplicitPdfToJsonConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_GetOutputFileExtension(swigCPtr));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts one SourceFile. The native result pointer is wrapped by makeIConversionResult before
  /// the pending-exception check, so the wrapper exists even if an exception is then thrown.
  /// </summary>
  protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(Converter.SourceFile sourceFile) {
    DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult((SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DoConversionSwigExplicitPdfToJsonConverter(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DoConversion(swigCPtr, Converter.SourceFile.getCPtr(sourceFile))), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual and has no override check, so it always calls the single native entry point.
  /// </summary>
  public bool GetWordInstalled() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_GetWordInstalled(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static one-shot conversion that needs no instance. It uses a separate native entry point that
  /// takes no overwrite argument.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_Convert__SWIG_1(sourceFileName, destinationFileName);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the two-argument form, but passes overwrite explicitly to its own native entry point.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overridable size calculation that native code can reach through delegate 10 when a subclass
  /// overrides it.
  /// </summary>
  protected virtual int CalcMemorySize() {
    int ret = (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_CalcMemorySizeSwigExplicitPdfToJsonConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_CalcMemorySize(swigCPtr));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code whether a base Converter is really a PdfToJsonConverter. A zero result gives
  /// null; otherwise a new wrapper is made that owns the pointer and measures its size. This path
  /// never calls SwigDirectorConnect, so no delegates are registered for the new wrapper.
  /// </summary>
  internal static PdfToJsonConverter DynamicCast(Converter value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DynamicCast(Converter.getCPtr(value));
    PdfToJsonConverter ret = (cPtr == IntPtr.Zero) ? null : new PdfToJsonConverter(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each option property reads and writes a native field directly. Every get and set crosses into
  /// native code and checks for a pending exception, so repeated reads are not cached.
  /// </summary>
  public bool DetectToc {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectToc_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectToc_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Same native get/set pattern as DetectToc.
  /// </summary>
  public bool DetectLists {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectLists_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectLists_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Same native get/set pattern; each access goes through swigCPtr, so using it after Dispose
  /// passes a zero handle.
  /// </summary>
  public bool DetectTables {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectTables_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectTables_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Same native get/set pattern as the other detection flags.
  /// </summary>
  public bool DetectTaggedTables {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectTaggedTables_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectTaggedTables_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Same native get/set pattern as the other detection flags.
  /// </summary>
  public bool DetectTiledPages {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectTiledPages_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectTiledPages_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Same native get/set pattern as the other detection flags.
  /// </summary>
  public bool DetectStyles {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectStyles_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectStyles_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Same native get/set pattern as the other detection flags.
  /// </summary>
  public bool DetectLanguage {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectLanguage_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_DetectLanguage_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Boolean native field with the same get/set and exception check.
  /// </summary>
  public bool KeepCharacterSpacing {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_KeepCharacterSpacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_KeepCharacterSpacing_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Boolean native field with the same get/set and exception check.
  /// </summary>
  public bool AverageCharacterScaling {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_AverageCharacterScaling_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_AverageCharacterScaling_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Boolean native field with the same get/set and exception check.
  /// </summary>
  public bool MergeParagraphIndents {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_MergeParagraphIndents_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_MergeParagraphIndents_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Boolean native field with the same get/set and exception check.
  /// </summary>
  public bool SupportRightToLeftWritingDirection {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_SupportRightToLeftWritingDirection_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_SupportRightToLeftWritingDirection_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Enum-typed options are sent to native code as int and cast back on read. Any integer the
  /// native side stores comes back as an enum value, even if it has no name.
  /// </summary>
  public DordeRo.Converters.Plumbing.ImageAnchoringMode ImageAnchoringMode {
    get {
      DordeRo.Converters.Plumbing.ImageAnchoringMode ret = (DordeRo.Converters.Plumbing.ImageAnchoringMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_ImageAnchoringMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_ImageAnchoringMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Same int-to-enum round trip as ImageAnchoringMode.
  /// </summary>
  public DordeRo.Converters.Plumbing.ReconstructionMode ReconstructionMode {
    get {
      DordeRo.Converters.Plumbing.ReconstructionMode ret = (DordeRo.Converters.Plumbing.ReconstructionMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_ReconstructionMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_ReconstructionMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Same int-to-enum round trip as ImageAnchoringMode.
  /// </summary>
  public DordeRo.Converters.Plumbing.HeaderAndFooterMode HeaderAndFooterMode {
    get {
      DordeRo.Converters.Plumbing.HeaderAndFooterMode ret = (DordeRo.Converters.Plumbing.HeaderAndFooterMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_HeaderAndFooterMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_HeaderAndFooterMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Same int-to-enum round trip as ImageAnchoringMode.
  /// </summary>
  public DordeRo.Converters.Plumbing.FootnotesMode FootnotesMode {
    get {
      DordeRo.Converters.Plumbing.FootnotesMode ret = (DordeRo.Converters.Plumbing.FootnotesMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_FootnotesMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_FootnotesMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Same int-to-enum round trip as ImageAnchoringMode.
  /// </summary>
  public DordeRo.Converters.Plumbing.MarkupAnnotConversionType MarkupAnnotConversionType {
    get {
      DordeRo.Converters.Plumbing.MarkupAnnotConversionType ret = (DordeRo.Converters.Plumbing.MarkupAnnotConversionType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_MarkupAnnotConversionType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_MarkupAnnotConversionType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Creates a delegate only for methods the runtime type overrides; the rest stay null. All eleven
  /// are then passed in one call, so native code knows which managed methods to call back into.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToJsonConverter_0(SwigDirectorMethodConvert__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToJsonConverter_1(SwigDirectorMethodAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToJsonConverter_2(SwigDirectorMethodAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToJsonConverter_3(SwigDirectorMethodConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToJsonConverter_4(SwigDirectorMethodClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToJsonConverter_5(SwigDirectorMethodGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToJsonConverter_6(SwigDirectorMethodGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToJsonConverter_7(SwigDirectorMethodDoConversion);
    // OnProgress and OnWarning always count as overridden (see SwigDerivedClassHasMethod), so
    // delegates 8 and 9 are created for every instance.
    if (SwigDerivedClassHasMethod("OnProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToJsonConverter_8(SwigDirectorMethodOnProgress);
    if (SwigDerivedClassHasMethod("OnWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToJsonConverter_9(SwigDirectorMethodOnWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToJsonConverter_10(SwigDirectorMethodCalcMemorySize);
    // The delegate fields keep these delegates reachable for the lifetime of this object. A
    // delegate handed to native code must not be garbage-collected while native code can still
    // call it.
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToJsonConverter_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  /// <summary>
  /// Looks up the method by name and exact parameter types on the runtime type, including
  /// non-public instance members. Example: a subclass that overrides ConvertTo(string, bool) has
  /// that subclass as DeclaringType, so the result is true; on PdfToJsonConverter itself,
  /// DeclaringType is not a subclass of itself, so the result is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(PdfToJsonConverter));
    // These two names are forced to true whether or not a subclass declares them.
    if ((methodName == "OnProgress") || (methodName == "OnWarning"))
      hasDerivedMethod = true;
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code calls these private methods through the delegates; each one calls the virtual
  /// method, so the subclass override runs.
  /// </summary>
  private void SwigDirectorMethodConvert__SWIG_0() {
    Convert();
  }

  /// <summary>
  /// The incoming native string is converted by the custom ConstStringMarshaler before
  /// AddSourceFile sees it.
  /// </summary>
  private void SwigDirectorMethodAddSourceFile__SWIG_0([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath) {
    AddSourceFile(fullpath);
  }

  /// <summary>
  /// A zero pointer becomes a null Document; otherwise a new wrapper is built with true as its
  /// second argument.
  /// </summary>
  private void SwigDirectorMethodAddSourceFile__SWIG_1(IntPtr document) {
    AddSourceFile((document == IntPtr.Zero) ? null : new DordeRo.Plumbing.Document(document, true));
  }

  /// <summary>
  /// The status enum is cast back to int to match the delegate's native return type.
  /// </summary>
  private int SwigDirectorMethodConvertTo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite) {
    return (int)ConvertTo(fullpath, overwrite);
  }

  private void SwigDirectorMethodClose() {
    Close();
  }

  /// <summary>
  /// The returned string is converted for native code by the custom TempStringMarshaler.
  /// </summary>
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetSourceFileExtension() {
    return GetSourceFileExtension();
  }

  /// <summary>
  /// Uses the same TempStringMarshaler return conversion as the source-extension callback.
  /// </summary>
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetOutputFileExtension() {
    return GetOutputFileExtension();
  }

  /// <summary>
  /// The incoming pointer is wrapped in a SourceFile that is disposed when the call ends. The order
  /// matters: DoConversion runs, the result's handle is taken with DetachNativeHandle, then the
  /// result wrapper is disposed, then the SourceFile wrapper is disposed, and the detached pointer
  /// is returned to native code.
  /// </summary>
  private IntPtr SwigDirectorMethodDoConversion(IntPtr sourceFile) {
    using (Converter.SourceFile tempInObjsourceFile = new Converter.SourceFile(sourceFile, true)) {
      return ((Func<IntPtr>)(() => {
        using (DordeRo.Converters.Plumbing.IConversionResult tempret = DoConversion(tempInObjsourceFile)) {
          IntPtr result = tempret.DetachNativeHandle();
          return result;
        }
      }))();
    }
  }

  /// <summary>
  /// A zero pointer becomes null arguments; otherwise a ProgressEventArgs wrapper is built for the
  /// virtual OnProgress.
  /// </summary>
  private void SwigDirectorMethodOnProgress(IntPtr args) {
    OnProgress((args == IntPtr.Zero) ? null : new DordeRo.ProgressEventArgs(args, true));
  }

  /// <summary>
  /// Same mapping as OnProgress, but builds WarningEventArgs for OnWarning.
  /// </summary>
  private void SwigDirectorMethodOnWarning(IntPtr args) {
    OnWarning((args == IntPtr.Zero) ? null : new DordeRo.WarningEventArgs(args, true));
  }

  /// <summary>
  /// Forwards to the virtual CalcMemorySize and returns the int unchanged.
  /// </summary>
  private int SwigDirectorMethodCalcMemorySize() {
    return CalcMemorySize();
  }

  /// <summary>
  /// The delegate types use the Cdecl calling convention. Their numbering matches the swigDelegate
  /// fields and the swigMethodTypes arrays, and the order passed to director_connect.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToJsonConverter_0();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToJsonConverter_1([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToJsonConverter_2(IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToJsonConverter_3([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToJsonConverter_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToJsonConverter_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToJsonConverter_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToJsonConverter_7(IntPtr sourceFile);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToJsonConverter_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToJsonConverter_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToJsonConverter_10();

  /// <summary>
  /// Holds each delegate created in SwigDirectorConnect; a slot stays null when the matching method
  /// is not overridden.
  /// </summary>
  private SwigDelegatePdfToJsonConverter_0 swigDelegate0;
  private SwigDelegatePdfToJsonConverter_1 swigDelegate1;
  private SwigDelegatePdfToJsonConverter_2 swigDelegate2;
  private SwigDelegatePdfToJsonConverter_3 swigDelegate3;
  private SwigDelegatePdfToJsonConverter_4 swigDelegate4;
  private SwigDelegatePdfToJsonConverter_5 swigDelegate5;
  private SwigDelegatePdfToJsonConverter_6 swigDelegate6;
  private SwigDelegatePdfToJsonConverter_7 swigDelegate7;
  private SwigDelegatePdfToJsonConverter_8 swigDelegate8;
  private SwigDelegatePdfToJsonConverter_9 swigDelegate9;
  private SwigDelegatePdfToJsonConverter_10 swigDelegate10;

  /// <summary>
  /// Exact parameter lists for the GetMethod lookups, indexed like the delegates. Arrays 0, 4, 5, 6
  /// and 10 are empty because those methods take no parameters.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(DordeRo.Plumbing.Document) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(bool) };
  private static Type[] swigMethodTypes4 = new Type[] { };
  private static Type[] swigMethodTypes5 = new Type[] { };
  private static Type[] swigMethodTypes6 = new Type[] { };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(DordeRo.Converters.Converter.SourceFile) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(DordeRo.ProgressEventArgs) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(DordeRo.WarningEventArgs) };
  private static Type[] swigMethodTypes10 = new Type[] { };
  /// <summary>
  /// Native pointer for every call. It is set in the constructor and zeroed in Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes of GC memory pressure currently added for this instance; 0 when none is outstanding.
  /// </summary>
  private int nativeSize;
}

}
