/*
 * Wraps a native PDF document handle and exposes loading, saving, password and encryption
 * handling, page, font and dictionary access, OCR and watermarking. Most members pass swigCPtr to
 * a matching DordeRoNativePINVOKE entry point, then rethrow any pending native exception before
 * returning. The wrapper reports the native object's memory size to the GC as memory pressure when
 * it is built and again when Catalog or Info is read, and removes it in Dispose so the amounts
 * stay matched. GetPages caches one non-owning pages collection per document. The Stream
 * constructor copies the stream into a temp file and points the document at that file.
 */
namespace DordeRo.Pdf {

using System;
using System.Runtime.InteropServices;

using DordeRo.Plumbing;
using DordeRo.Interop;
using DordeRo.Converters.Plumbing;
using DordeRo.Imaging.Plumbing;
using DordeRo.Pdf.Plumbing;
using System.IO;
using System.Xml;


public class PdfDocument : Document {
  /// <summary>
  /// Handle to the native document, passed to every native call; HandleRef keeps this wrapper
  /// reachable for the duration of each call. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native document in Dispose; cleared by Dispose and
  /// DetachNativeHandle so the delete runs at most once.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes currently reported to the GC as memory pressure; every RemoveMemoryPressure uses this
  /// value so additions and removals stay balanced, and 0 means nothing is reported.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Lazily filled by the first GetPages call and never cleared afterwards, not even by Dispose.
  /// </summary>
  private PdfPagesCollection pdfPagesCollection;

  /// <summary>
  /// The base receives the upcast pointer, while this class keeps its own ownership flag and
  /// handle. When cPtr is zero or calcMemSize is false, nativeSize stays 0, so no pressure is added
  /// here and Dispose removes none.
  /// </summary>
  internal PdfDocument(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
      if (calcMemSize) {
        nativeSize = GetMemorySize();
        if (nativeSize > 0)
          GC.AddMemoryPressure((long) nativeSize);
      }
  }

  /// <summary>
  /// Returning a zero handle for null lets callers pass a null document straight to a native call
  /// without a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(PdfDocument obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serialises Dispose calls. The ownership flag is cleared before the native delete so a
  /// second Dispose cannot delete twice, and the handle is zeroed whether or not it was owned.
  /// base.Dispose runs on every call, and the pressure is removed once and then reset to 0.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_PdfDocument(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure((long) nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// The delegated constructor runs first, including GetMemorySize, so the pending-exception check
  /// only happens after the wrapper is already built.
  /// </summary>
  public PdfDocument() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_PdfDocument__SWIG_0(), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfDocument(string path) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_PdfDocument__SWIG_1(path), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast directly to NativeError, with no range check.
  /// </summary>
  public override NativeError Close() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (NativeError)ret;
  }

  public override ICatalog Catalog {
    get {
      return GetCatalog();
    }
  }

  /// <summary>
  /// Reading the catalog can change the native document's size, so the pressure is re-measured: the
  /// old amount is removed and the new one added. For example, with nativeSize 1000 and
  /// GetMemorySize returning 5000 afterwards, 1000 is removed and 5000 added. The returned ICatalog
  /// is created with ownership false, and the pending exception is only checked after this
  /// bookkeeping.
  /// </summary>
  private ICatalog GetCatalog() {
	IntPtr old = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_GetCatalog(swigCPtr);
	if (nativeSize > 0)
		GC.RemoveMemoryPressure((long)nativeSize);
	nativeSize = GetMemorySize();
	if (nativeSize > 0)
		GC.AddMemoryPressure((long)nativeSize);
	ICatalog ret = DordeRoNativePINVOKE.makeICatalog(old, false);
	if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public override string Extension {
    get {
      return GetExtension();
    }
  }

  private string GetExtension() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_GetExtension(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveStructTreeRoot() {
    DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_RemoveStructTreeRoot(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// mode is passed as its int value. The page range goes through PageRange.getCPtr.
  /// </summary>
  public void Save(OverwriteMode mode, PageRange pageRange) {
    DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_Save(swigCPtr, (int)mode, PageRange.getCPtr(pageRange));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public NativeError EnterOwnerAuthenticationMode(string ownerPassword) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_EnterOwnerAuthenticationMode(swigCPtr, ownerPassword);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (NativeError)ret;
  }

  /// <summary>
  /// The native side is given the owner password and returns a string; no check is made here on
  /// what comes back.
  /// </summary>
  public string InquireUserPasswordByOwnerPassword(string ownerPassword) {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_InquireUserPasswordByOwnerPassword(swigCPtr, ownerPassword);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CheckOwnerPassword(string password) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_CheckOwnerPassword(swigCPtr, password);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CheckUserPassword(string password) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_CheckUserPassword(swigCPtr, password);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each SaveProtected overload maps to its own native entry point. The shorter overloads pass
  /// fewer arguments and leave the rest to the native side.
  /// </summary>
  public void SaveProtected(PdfSecurityHandler securityHandler, OverwriteMode overwriteMode, bool shouldOptimize) {
    DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_SaveProtected__SWIG_0(swigCPtr, PdfSecurityHandler.getCPtr(securityHandler), (int)overwriteMode, shouldOptimize);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SaveProtected(PdfSecurityHandler securityHandler, OverwriteMode overwriteMode) {
    DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_SaveProtected__SWIG_1(swigCPtr, PdfSecurityHandler.getCPtr(securityHandler), (int)overwriteMode);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SaveProtected(PdfSecurityHandler securityHandler) {
    DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_SaveProtected__SWIG_2(swigCPtr, PdfSecurityHandler.getCPtr(securityHandler));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same three-overload pattern as SaveProtected, plus a target path.
  /// </summary>
  public void SaveAsProtected(string path, PdfSecurityHandler securityHandler, OverwriteMode overwriteMode, bool shouldOptimize) {
    DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_SaveAsProtected__SWIG_0(swigCPtr, path, PdfSecurityHandler.getCPtr(securityHandler), (int)overwriteMode, shouldOptimize);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SaveAsProtected(string path, PdfSecurityHandler securityHandler, OverwriteMode overwriteMode) {
    DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_SaveAsProtected__SWIG_1(swigCPtr, path, PdfSecurityHandler.getCPtr(securityHandler), (int)overwriteMode);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SaveAsProtected(string path, PdfSecurityHandler securityHandler) {
    DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_SaveAsProtected__SWIG_2(swigCPtr, path, PdfSecurityHandler.getCPtr(securityHandler));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public Info Info {
    get {
      return GetInfo();
    }
  }

  /// <summary>
  /// Re-measures the memory pressure in the same way as GetCatalog. Unlike the catalog, the Info
  /// wrapper owns its native object and computes its own size, and a zero pointer yields null.
  /// </summary>
  private Info GetInfo() {
	IntPtr old = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_GetInfo(swigCPtr);
	if (nativeSize > 0)
		GC.RemoveMemoryPressure((long)nativeSize);
	nativeSize = GetMemorySize();
	if (nativeSize > 0)
		GC.AddMemoryPressure((long)nativeSize);
	Info ret = (old == IntPtr.Zero) ? null : new Info(old, true, true);
	if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public PdfDictionary Trailer {
    get {
      return GetTrailer();
    }
  }

  /// <summary>
  /// Each read builds a fresh non-owning wrapper, so the dictionary's lifetime stays with the
  /// native document.
  /// </summary>
  private PdfDictionary GetTrailer() {
    PdfDictionary ret = DordeRoNativePINVOKE.makePdfDictionary(DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_GetTrailer(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfDictionary Root {
    get {
      return GetRoot();
    }
  }

  private PdfDictionary GetRoot() {
    PdfDictionary ret = DordeRoNativePINVOKE.makePdfDictionary(DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_GetRoot(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Version {
    get {
      return GetVersion();
    }
  }

  private string GetVersion() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_GetVersion(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfArray ID {
    get {
      return GetID();
    }
  }

  /// <summary>
  /// ID and IDArray call separate native entry points; both return non-owning wrappers.
  /// </summary>
  private PdfArray GetID() {
    PdfArray ret = DordeRoNativePINVOKE.makePdfArray(DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_GetID(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both arrays go through BytesArray.getCPtr before the native call.
  /// </summary>
  public void SetOutputID(BytesArray permanentIdentifier, BytesArray changingIdentifier) {
    DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_SetOutputID(swigCPtr, BytesArray.getCPtr(permanentIdentifier), BytesArray.getCPtr(changingIdentifier));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfDictionary CatalogDictionary {
    get {
      return GetCatalogDictionary();
    }
  }

  private PdfDictionary GetCatalogDictionary() {
	PdfDictionary ret = DordeRoNativePINVOKE.makePdfDictionary(DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_GetCatalogDictionary(swigCPtr), false);
	if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public PdfArray IDArray {
    get {
		return GetIDArray();
    }
  }

  private PdfArray GetIDArray() {
    PdfArray ret = DordeRoNativePINVOKE.makePdfArray(DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_GetIDArray(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfDictionary InfoDictionary {
    get {
        return GetInfoDictionary();
    }
  }

  private PdfDictionary GetInfoDictionary() {
	PdfDictionary ret = DordeRoNativePINVOKE.makePdfDictionary(DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_GetInfoDictionary(swigCPtr), false);
	if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public void DecodeAllStreams() {
    DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_DecodeAllStreams(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the other document's handle is passed. The appended wrapper keeps its own ownership and
  /// must still be disposed on its own.
  /// </summary>
  public void Append(PdfDocument pdfDocumentToAppend) {
    DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_Append(swigCPtr, PdfDocument.getCPtr(pdfDocumentToAppend));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the pages collection, the fonts collection is created with ownership true, and it is
  /// not cached: every call fetches a new one.
  /// </summary>
  public PdfFontsCollection GetFonts() {
    PdfFontsCollection ret = new PdfFontsCollection(DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_GetFonts(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// On the first call, fetches a non-owning collection and sets its owner to this document, so the
  /// collection holds a reference back to it. Every call, the first included, returns a new wrapper
  /// constructed from the cached instance rather than the cached instance itself.
  /// </summary>
  public PdfPagesCollection GetPages() {
	if (pdfPagesCollection == null) {
		pdfPagesCollection = Native_GetPages();
		pdfPagesCollection.owner = this;
	}	
	return new PdfPagesCollection(pdfPagesCollection);
  }

  private PdfPagesCollection Native_GetPages() {
    PdfPagesCollection ret = new PdfPagesCollection(DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_GetPages__SWIG_0(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not cached and created as owning, unlike the parameterless GetPages. nFrom and nTo are passed
  /// through without any check.
  /// </summary>
  public PdfPagesCollection GetPages(int nFrom, int nTo) {
    PdfPagesCollection ret = new PdfPagesCollection(DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_GetPages__SWIG_1(swigCPtr, nFrom, nTo), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enum arguments are passed as their int values, and the result comes back as a NativeError code
  /// rather than an exception.
  /// </summary>
  public NativeError RecognizeDocument(string OCRLang, TextRecovery textRecovery, OcrType ocrType, bool pageAutoRotate, ImageCompression imageCompression) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_RecognizeDocument(swigCPtr, OCRLang, (int)textRecovery, (int)ocrType, pageAutoRotate, (int)imageCompression);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (NativeError)ret;
  }

  /// <summary>
  /// dwColor, zorder, vpos and hpos are forwarded as raw ints with no validation.
  /// </summary>
  public NativeError AddTextWatermark(string strWatermarkText, string strURL, bool bSerifFont, float angle, bool bFill, int dwColor, bool bStroke, float lineWeight, int zorder, int vpos, int hpos) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_AddTextWatermark(swigCPtr, strWatermarkText, strURL, bSerifFont, angle, bFill, dwColor, bStroke, lineWeight, zorder, vpos, hpos);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (NativeError)ret;
  }

  public bool IsPdfLoaded() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_IsPdfLoaded(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntPtr NativeDataBase() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_NativeDataBase(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Clears ownership so Dispose will not delete the native document, but the handle is kept, and a
  /// later Dispose still zeroes it and removes the memory pressure. The caller becomes responsible
  /// for the returned pointer.
  /// </summary>
  public virtual IntPtr DetachNativeHandle() {
    swigCMemOwnDerived = false;
    return PdfDocument.getCPtr(this).Handle;
  }

  /// <summary>
  /// GCHandle.Alloc keeps the writer reachable and turns it into an IntPtr the native side can pass
  /// back. The finally block frees the handle even when the native call or the rethrow fails.
  /// </summary>
  internal void Emit(XmlWriter xmlWriter) {
    GCHandle h = GCHandle.Alloc(xmlWriter);
    try {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_Emit(swigCPtr, GCHandle.ToIntPtr(h));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      h.Free();
    }
  }

  /// <summary>
  /// A zero result from the native cast means the document is not a PDF, and null is returned.
  /// Otherwise the new wrapper owns the pointer and measures its memory size.
  /// </summary>
  internal static PdfDocument DynamicCast(Document value) {
    IntPtr old = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_DynamicCast(Document.getCPtr(value));
    PdfDocument ret = (old == IntPtr.Zero) ? null : new PdfDocument(old, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These properties query the native side on every read; nothing is cached.
  /// </summary>
  public int PageCount {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_PageCount_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public AuthenticationModeType AuthenticationMode {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_AuthenticationMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (AuthenticationModeType)ret;
    }
  }

  public EncryptionAlgorithm EncryptionAlgorithm {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_EncryptionAlgorithm_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (EncryptionAlgorithm)ret;
    }
  }

  public AccessPermissions Permissions {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_Permissions_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (AccessPermissions)ret;
    }
  }

  public bool IsLinearized {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_IsLinearized_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public bool IsModified {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfDocument_IsModified_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
  
  
  /// <summary>
  /// this() first creates an empty native document, so Extension can be read to name the temp file.
  /// </summary>
  public PdfDocument(Stream stream) : this() {
    
      if (stream == null) {
          throw new System.ArgumentNullException("stream");
      }
      // The temp file takes the document's own extension.
      string tempFile = Utilities.CreateUniqueTempFileName(Extension);
      // read each incoming block of bytes and store it in the temp stream
      FileStream f1 = new FileStream(tempFile, System.IO.FileMode.Create);
      BufferedStream output = new BufferedStream(f1);
      // Copies in 102400-byte chunks until Read returns 0. A 250000-byte stream, for example,
      // could be read as 102400, 102400, 45200, then 0. Copying starts at the stream's current
      // position, and the input stream is neither rewound nor closed.
      byte[] buffer = new byte[102400];
      int nCount = 0;
      while ((nCount = stream.Read(buffer, 0, 102400)) > 0) {
        output.Write(buffer, 0, nCount);
      }      
      // Closing the BufferedStream flushes the buffered bytes to f1 before f1 itself is closed.
      output.Close();
      f1.Close();

      // The temp file is registered through SetTemporaryPath before Path is set to it.
      SetTemporaryPath(tempFile);
      Path = tempFile;
  }
  
}
}
