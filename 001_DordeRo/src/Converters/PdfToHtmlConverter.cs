/*
 * Wraps a native PDF-to-HTML converter object in a managed class. Each method and property
 * forwards to a native entry point through DordeRoNativePINVOKE, then rethrows any exception the
 * native side left pending. Virtual methods work in both directions: the public constructor calls
 * SwigDirectorConnect, which uses reflection to find the virtuals a managed subclass overrides and
 * gives native code delegates for just those. Native calls then come back into the managed
 * overrides through the SwigDirectorMethod handlers. The native object's lifetime follows the
 * swigCPtr handle and the ownership flag, and Dispose releases it along with the GC memory
 * pressure added at construction.
 */
namespace DordeRo.Converters {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy for one native converter instance, whose virtuals a managed subclass can override
/// and have native code call.
/// </summary>
public class PdfToHtmlConverter : PdfToOfficeDocumentConverter {
  /// <summary>
  /// Handle to this class's view of the native object; it becomes a zero handle once Dispose has
  /// run, which marks the proxy as released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this proxy must delete the native object itself; cleared before the delete so a
  /// second Dispose cannot delete twice.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes reported to the GC as memory pressure, or zero when none was added; Dispose removes
  /// exactly this amount and resets it.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base gets the upcast pointer with ownership true and memory sizing false, so only this
  /// class adds pressure for the object. A zero cPtr skips sizing, and a size of zero or less adds
  /// no pressure.
  /// </summary>
  internal PdfToHtmlConverter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize=true) : base(DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    
    if (IntPtr.Zero != cPtr) 
      if (calcMemSize)
        if ((nativeSize = GetMemorySize()) > 0)
          System.GC.AddMemoryPressure(nativeSize);
  }

  /// <summary>
  /// A null proxy maps to a zero handle, so native calls receive a null pointer rather than a
  /// managed NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(PdfToHtmlConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance so two threads cannot both see a live handle and delete the
  /// native object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          // The native object is freed only when this proxy owns it; a borrowed pointer is simply
          // forgotten.
          DordeRoNativePINVOKE.delete_DordeRo_Converters_PdfToHtmlConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs after this class's handle is cleared, so the derived view is already
      // dead when the base releases its own handle.
      base.Dispose(disposing);
      if (nativeSize > 0)
      {
        // Removes the same amount AddMemoryPressure added in the constructor; setting nativeSize
        // to 0 afterward makes a repeated Dispose a no-op here.
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates a new native converter that this proxy owns, with memory sizing on by default.
  /// </summary>
  public PdfToHtmlConverter() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_PdfToHtmlConverter(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Directors are connected only after construction succeeds, because reflection over
    // this.GetType() needs the finished object and a pending native error must throw first.
    SwigDirectorConnect();
  }

  /// <summary>
  /// Passes the name straight to native code and rethrows any native error.
  /// </summary>
  internal void OverrideOutputFileName(string outputFileName) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_OverrideOutputFileName(swigCPtr, outputFileName);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// When a subclass overrides Convert, the explicit native entry runs the native class's own
  /// implementation. This keeps a base call from a managed override from dispatching back through
  /// the director into that same override. Otherwise the ordinary virtual entry is used.
  /// </summary>
  public override void Convert() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_ConvertSwigExplicitPdfToHtmlConverter__SWIG_0(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_Convert__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload chosen by swigMethodTypes1 (a string parameter); it follows the same
  /// explicit-or-ordinary dispatch as Convert.
  /// </summary>
  public override void AddSourceFile(string fullpath) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_AddSourceFileSwigExplicitPdfToHtmlConverter__SWIG_0(swigCPtr, fullpath); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_AddSourceFile__SWIG_0(swigCPtr, fullpath);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload chosen by swigMethodTypes2; the document is passed as its native handle, and a null
  /// document becomes a zero pointer through getCPtr.
  /// </summary>
  public override void AddSourceFile(DordeRo.Plumbing.Document document) {
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_AddSourceFileSwigExplicitPdfToHtmlConverter__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document)); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_AddSourceFile__SWIG_1(swigCPtr, DordeRo.Plumbing.Document.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call returns an int, which is cast to ConversionStatus; the director path casts it
  /// back to int for native callers.
  /// </summary>
  public override DordeRo.Converters.Plumbing.ConversionStatus ConvertTo(string fullpath, bool overwrite) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)(SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_ConvertToSwigExplicitPdfToHtmlConverter(swigCPtr, fullpath, overwrite) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_ConvertTo(swigCPtr, fullpath, overwrite));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Protected virtual hook that native code can reach through swigDelegate4 when a subclass
  /// overrides it.
  /// </summary>
  protected virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4)) DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_CloseSwigExplicitPdfToHtmlConverter(swigCPtr); else DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code reads the returned string through the TempStringMarshaler on the director delegate
  /// when a subclass overrides it.
  /// </summary>
  protected virtual string GetSourceFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_GetSourceFileExtensionSwigExplicitPdfToHtmlConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_GetSourceFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  protected virtual string GetOutputFileExtension() {
    string ret = SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_GetOutputFileExtensionSwigExplicitPdfToHtmlConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_GetOutputFileExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result pointer is wrapped by makeIConversionResult with false as its second
  /// argument, and the pending-exception check runs after wrapping.
  /// </summary>
  protected virtual DordeRo.Converters.Plumbing.IConversionResult DoConversion(Converter.SourceFile sourceFile) {
    DordeRo.Converters.Plumbing.IConversionResult ret = DordeRoNativePINVOKE.makeIConversionResult((SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_DoConversionSwigExplicitPdfToHtmlConverter(swigCPtr, Converter.SourceFile.getCPtr(sourceFile)) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_DoConversion(swigCPtr, Converter.SourceFile.getCPtr(sourceFile))), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One-shot conversion with no instance needed; it calls a separate native entry and returns its
  /// status.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_Convert__SWIG_1(sourceFileName, destinationFileName);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the two-argument overload, plus an overwrite flag passed through unchanged.
  /// </summary>
  public static DordeRo.Converters.Plumbing.ConversionStatus Convert(string sourceFileName, string destinationFileName, bool overwrite) {
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_Convert__SWIG_2(sourceFileName, destinationFileName, overwrite);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static pass-through to native code with the three paths as given; any native error is
  /// rethrown.
  /// </summary>
  public static void RebaseHtml(string path, string oldFolder, string newFolder) {
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_RebaseHtml(path, oldFolder, newFolder);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual size hook, dispatched like the others and reachable from native code through
  /// swigDelegate10.
  /// </summary>
  protected virtual int CalcMemorySize() {
    int ret = SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10) ? DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_CalcMemorySizeSwigExplicitPdfToHtmlConverter(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_CalcMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code whether value is really a PDF-to-HTML converter. A zero result gives null,
  /// and any other pointer gets a new owning proxy with memory sizing on.
  /// </summary>
  internal static PdfToHtmlConverter DynamicCast(Converter value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_DynamicCast(Converter.getCPtr(value));
    PdfToHtmlConverter ret = (cPtr == IntPtr.Zero) ? null : new PdfToHtmlConverter(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each property forwards get and set directly to native storage; none of them goes through
  /// directors, so a subclass cannot intercept them.
  /// </summary>
  public int WidthLimit {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_WidthLimit_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_WidthLimit_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DetectLists {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_DetectLists_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_DetectLists_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DetectTiledPages {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_DetectTiledPages_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_DetectTiledPages_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DetectLanguage {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_DetectLanguage_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_DetectLanguage_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Enum properties cross the boundary as int, so an enum value the native side does not know is
  /// passed as its raw number.
  /// </summary>
  public HtmlNavigation HtmlNavigation {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_HtmlNavigation_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      HtmlNavigation ret = (HtmlNavigation)DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_HtmlNavigation_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public HtmlSplittingUsing HtmlSplittingUsing {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_HtmlSplittingUsing_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      HtmlSplittingUsing ret = (HtmlSplittingUsing)DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_HtmlSplittingUsing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DordeRo.Converters.Plumbing.HtmlImages Images {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_Images_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.HtmlImages ret = (DordeRo.Converters.Plumbing.HtmlImages)DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_Images_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DordeRo.Converters.Plumbing.ImageDocumentType ImageType {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_ImageType_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.ImageDocumentType ret = (DordeRo.Converters.Plumbing.ImageDocumentType)DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_ImageType_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool KeepLineBreaks {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_KeepLineBreaks_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_KeepLineBreaks_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool ExactMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_ExactMode_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_ExactMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public DordeRo.Converters.Plumbing.HeaderAndFooterMode HeaderAndFooterMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_HeaderAndFooterMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      DordeRo.Converters.Plumbing.HeaderAndFooterMode ret = (DordeRo.Converters.Plumbing.HeaderAndFooterMode)DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_HeaderAndFooterMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Native-callable signatures, one per director slot. Cdecl must match what the native side
  /// invokes, and the slot numbers line up with swigMethodTypes0 to 10.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToHtmlConverter_0();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToHtmlConverter_1([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToHtmlConverter_2(IntPtr document);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToHtmlConverter_3([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToHtmlConverter_4();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToHtmlConverter_5();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  internal delegate string SwigDelegatePdfToHtmlConverter_6();
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate IntPtr SwigDelegatePdfToHtmlConverter_7(IntPtr sourceFile);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToHtmlConverter_8(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate void SwigDelegatePdfToHtmlConverter_9(IntPtr args);
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  internal delegate int SwigDelegatePdfToHtmlConverter_10();

  /// <summary>
  /// Kept in instance fields so the GC does not collect a delegate while native code still holds
  /// its function pointer. Slots left null tell native code to use its own implementation.
  /// </summary>
  SwigDelegatePdfToHtmlConverter_0 swigDelegate0;
  SwigDelegatePdfToHtmlConverter_1 swigDelegate1;
  SwigDelegatePdfToHtmlConverter_2 swigDelegate2;
  SwigDelegatePdfToHtmlConverter_3 swigDelegate3;
  SwigDelegatePdfToHtmlConverter_4 swigDelegate4;
  SwigDelegatePdfToHtmlConverter_5 swigDelegate5;
  SwigDelegatePdfToHtmlConverter_6 swigDelegate6;
  SwigDelegatePdfToHtmlConverter_7 swigDelegate7;
  SwigDelegatePdfToHtmlConverter_8 swigDelegate8;
  SwigDelegatePdfToHtmlConverter_9 swigDelegate9;
  SwigDelegatePdfToHtmlConverter_10 swigDelegate10;

  /// <summary>
  /// Builds a delegate only for each virtual the subclass overrides, plus OnProgress and OnWarning,
  /// which SwigDerivedClassHasMethod always reports. It then registers all eleven slots, nulls
  /// included, with the native object in one call.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Convert", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfToHtmlConverter_0(SwigDirectorMethodConvert__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes1))
      swigDelegate1 = new SwigDelegatePdfToHtmlConverter_1(SwigDirectorMethodAddSourceFile__SWIG_0);
    if (SwigDerivedClassHasMethod("AddSourceFile", swigMethodTypes2))
      swigDelegate2 = new SwigDelegatePdfToHtmlConverter_2(SwigDirectorMethodAddSourceFile__SWIG_1);
    if (SwigDerivedClassHasMethod("ConvertTo", swigMethodTypes3))
      swigDelegate3 = new SwigDelegatePdfToHtmlConverter_3(SwigDirectorMethodConvertTo);
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes4))
      swigDelegate4 = new SwigDelegatePdfToHtmlConverter_4(SwigDirectorMethodClose);
    if (SwigDerivedClassHasMethod("GetSourceFileExtension", swigMethodTypes5))
      swigDelegate5 = new SwigDelegatePdfToHtmlConverter_5(SwigDirectorMethodGetSourceFileExtension);
    if (SwigDerivedClassHasMethod("GetOutputFileExtension", swigMethodTypes6))
      swigDelegate6 = new SwigDelegatePdfToHtmlConverter_6(SwigDirectorMethodGetOutputFileExtension);
    if (SwigDerivedClassHasMethod("DoConversion", swigMethodTypes7))
      swigDelegate7 = new SwigDelegatePdfToHtmlConverter_7(SwigDirectorMethodDoConversion);
    if (SwigDerivedClassHasMethod("OnProgress", swigMethodTypes8))
      swigDelegate8 = new SwigDelegatePdfToHtmlConverter_8(SwigDirectorMethodOnProgress);
    if (SwigDerivedClassHasMethod("OnWarning", swigMethodTypes9))
      swigDelegate9 = new SwigDelegatePdfToHtmlConverter_9(SwigDirectorMethodOnWarning);
    if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes10))
      swigDelegate10 = new SwigDelegatePdfToHtmlConverter_10(SwigDirectorMethodCalcMemorySize);
    DordeRoNativePINVOKE.DordeRo_Converters_PdfToHtmlConverter_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  /// <summary>
  /// Looks up the instance method with exactly this signature and checks whether its declaring type
  /// is a strict subclass of PdfToHtmlConverter. For example, class A : PdfToHtmlConverter
  /// overriding Close gives DeclaringType A, so the result is true. Without the override
  /// DeclaringType is PdfToHtmlConverter, and IsSubclassOf of the same type is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // BindingFlags.Instance keeps the static Convert overloads out of the lookup, so the empty
    // swigMethodTypes0 matches only the instance Convert().
    bool hasDerivedMethod = this.GetType().GetMethod(methodName,  System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(PdfToHtmlConverter));
    // Progress and warning callbacks are always reported as overridden, so their delegates are
    // always registered and native events always reach managed code.
    if (methodName == "OnProgress" || methodName == "OnWarning")
      hasDerivedMethod = true;
    return hasDerivedMethod;
  }

  /// <summary>
  /// Entry point native code calls through swigDelegate0; it re-enters the virtual Convert so the
  /// managed override runs.
  /// </summary>
  private void SwigDirectorMethodConvert__SWIG_0() {
    Convert();
  }

  private void SwigDirectorMethodAddSourceFile__SWIG_0([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath) {
    AddSourceFile(fullpath);
  }

  private void SwigDirectorMethodAddSourceFile__SWIG_1(IntPtr document) {
    // A zero pointer becomes a null document; otherwise a new Document wrapper is built around the
    // native pointer before the override is called.
    AddSourceFile((document == IntPtr.Zero) ? null : new DordeRo.Plumbing.Document(document, true));
  }

  private int SwigDirectorMethodConvertTo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.ConstStringMarshaler")] string fullpath, bool overwrite) {
    // The override's ConversionStatus goes back to native code as its underlying int.
    DordeRo.Converters.Plumbing.ConversionStatus ret = (DordeRo.Converters.Plumbing.ConversionStatus)ConvertTo(fullpath, overwrite);
    return (int)ret;
  }

  private void SwigDirectorMethodClose() {
    Close();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetSourceFileExtension() {
    return GetSourceFileExtension();
  }

  [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="DordeRo.Interop.TempStringMarshaler")]
  private string SwigDirectorMethodGetOutputFileExtension() {
    return GetOutputFileExtension();
  }

  /// <summary>
  /// The native source file is wrapped for the duration of the call, and the using block disposes
  /// the wrapper after the override returns.
  /// </summary>
  private IntPtr SwigDirectorMethodDoConversion(IntPtr sourceFile) {
    using (Converter.SourceFile tempInObjsourceFile = new Converter.SourceFile(sourceFile, true)) {
      return (
        new Func<IntPtr>(() => { DordeRo.Converters.Plumbing.IConversionResult ret = DoConversion(tempInObjsourceFile); IntPtr retHandle = ret.DetachNativeHandle(); ret.Dispose(); return retHandle; }).Invoke()
      );
    }
  }

  private void SwigDirectorMethodOnProgress(IntPtr args) {
    // A zero args pointer reaches OnProgress as null, so overrides must allow a null argument.
    OnProgress((args == IntPtr.Zero) ? null : new ProgressEventArgs(args, true));
  }

  private void SwigDirectorMethodOnWarning(IntPtr args) {
    // Same null handling as progress: a zero pointer becomes null before OnWarning is called.
    OnWarning((args == IntPtr.Zero) ? null : new WarningEventArgs(args, true));
  }

  /// <summary>
  /// Lets native code ask a managed override for the size value through swigDelegate10.
  /// </summary>
  private int SwigDirectorMethodCalcMemorySize() {
    return CalcMemorySize();
  }

  /// <summary>
  /// Parameter signatures that reflection uses to pick one overload; for example swigMethodTypes1
  /// and swigMethodTypes2 tell AddSourceFile(string) apart from AddSourceFile(Document).
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{  };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(string) };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(DordeRo.Plumbing.Document) };
  private static Type[] swigMethodTypes3 = new Type[]{ typeof(string), typeof(bool) };
  private static Type[] swigMethodTypes4 = new Type[]{  };
  private static Type[] swigMethodTypes5 = new Type[]{  };
  private static Type[] swigMethodTypes6 = new Type[]{  };
  private static Type[] swigMethodTypes7 = new Type[]{ typeof(Converter.SourceFile) };
  /// <summary>
  /// Slots 8 and 9 match OnProgress and OnWarning, which this class only reaches through the
  /// forced-true check.
  /// </summary>
  private static Type[] swigMethodTypes8 = new Type[]{ typeof(ProgressEventArgs) };
  private static Type[] swigMethodTypes9 = new Type[]{ typeof(WarningEventArgs) };
  private static Type[] swigMethodTypes10 = new Type[]{  };
}

}
