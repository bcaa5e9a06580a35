/*
 * Wraps a native PDF page behind a managed class derived from PdfDictionary, forwarding its
 * members to DordeRoNativePINVOKE entry points with the stored page handle. After each native call
 * the wrapper checks SWIGPendingException and rethrows any exception left pending by the native
 * side. Pointer results become new managed wrappers, or null for a zero pointer, while native
 * rectangles and bitmaps are copied into System.Drawing values and their interop wrappers
 * disposed. The page's native memory size is reported to the garbage collector as memory pressure
 * at construction, re-measured in GetAnnots and removed in Dispose.
 */
namespace DordeRo.Pdf.Plumbing {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The base dictionary is built from the upcast pointer with the flags true and false, while this
/// class keeps its own handle, ownership flag and reported size for the page pointer itself.
/// </summary>
public class PdfPage : PdfDictionary {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper so the wrapper is not collected while a
  /// native call is still using the pointer; Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native page; Dispose clears it before deleting so a
  /// second Dispose cannot delete the page again.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes currently reported to the GC as memory pressure; zero means nothing is reported and
  /// nothing will be removed.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// Memory size is queried only for a non-zero pointer with calcMemSize set, and pressure is added
  /// only when the size is positive; a zero pointer or calcMemSize false leaves nativeSize at 0.
  /// </summary>
  internal PdfPage(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize){
        nativeSize = GetMemorySize();
        if (nativeSize > 0) GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  /// <summary>
  /// Returns a zero handle for a null page, so native calls receive a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static new HandleRef getCPtr(PdfPage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this object. The owned native page is deleted first, then the base
  /// dictionary is disposed, then the reported pressure is removed.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfPage(swigCPtr);
        }
        // A zero handle makes any later Dispose skip the native deletion branch.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      // Removes exactly the amount that was last added and resets it to 0, so a repeated Dispose
      // does not unbalance the GC's accounting.
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Creates a native page for the given document and takes ownership with size tracking; the
  /// pending-exception check only runs after the chained constructor has already wrapped the
  /// returned pointer.
  /// </summary>
  public PdfPage(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfPage(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfPages Parent { get {
      return GetParent();
  }}
  
  /// <summary>
  /// Each call wraps the returned pointer in a new owning PdfPages, so two reads of Parent give two
  /// distinct wrapper objects; a zero pointer yields null.
  /// </summary>
  private PdfPages GetParent() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetParent(swigCPtr);
    PdfPages ret = (cPtr == IntPtr.Zero) ? null : new PdfPages(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfItem Contents { get {
      return GetContents();
  }}

  /// <summary>
  /// makePdfItem builds the result from the native value with the flag false, unlike the pointer
  /// getters below, which construct their wrappers with true.
  /// </summary>
  private PdfItem GetContents() {
    PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetContents(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public PdfDictionary Resources { get {
      return GetResources();
  }}

  /// <summary>
  /// Built through makePdfDictionary with the flag false, in the same way as Contents.
  /// </summary>
  private PdfDictionary GetResources() {
    PdfDictionary ret = DordeRoNativePINVOKE.makePdfDictionary(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetResources(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public PdfRectangle MediaBox {
    get { return GetMediaBox(); }
    set { SetMediaBox(value);  }
  }
  
  /// <summary>
  /// Returns a new owning PdfRectangle on every read, or null when the page has no native media box
  /// pointer.
  /// </summary>
  private PdfRectangle GetMediaBox() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetMediaBox(swigCPtr);
    PdfRectangle ret = (cPtr == IntPtr.Zero) ? null : new PdfRectangle(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Passes the rectangle's native pointer obtained through PdfRectangle.getCPtr; the managed value
  /// is not stored by this wrapper.
  /// </summary>
  private void SetMediaBox(PdfRectangle value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_SetMediaBox(swigCPtr, PdfRectangle.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfRectangle CropBox {
    get { return GetCropBox(); }
    set { SetCropBox(value); }
  }
  
  /// <summary>
  /// Same pattern as the media box: a fresh owning wrapper, or null for a zero pointer.
  /// </summary>
  private PdfRectangle GetCropBox() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetCropBox(swigCPtr);
    PdfRectangle ret = (cPtr == IntPtr.Zero) ? null : new PdfRectangle(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  private void SetCropBox(PdfRectangle value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_SetCropBox(swigCPtr, PdfRectangle.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// BleedBox, TrimBox and ArtBox have getters only here; each read allocates a new wrapper.
  /// </summary>
  public PdfRectangle BleedBox { get {
      return GetBleedBox();
  }}
  
  private PdfRectangle GetBleedBox() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetBleedBox(swigCPtr);
    PdfRectangle ret = (cPtr == IntPtr.Zero) ? null : new PdfRectangle(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfRectangle TrimBox { get {
      return GetTrimBox();
  }}
  
  private PdfRectangle GetTrimBox() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetTrimBox(swigCPtr);
    PdfRectangle ret = (cPtr == IntPtr.Zero) ? null : new PdfRectangle(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfRectangle ArtBox { get {
      return GetArtBox();
  }}
  
  private PdfRectangle GetArtBox() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetArtBox(swigCPtr);
    PdfRectangle ret = (cPtr == IntPtr.Zero) ? null : new PdfRectangle(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfDate LastModified { get {
      return GetLastModified();
  }}
  
  /// <summary>
  /// Null when the native side returns a zero pointer, for example when no modification date is
  /// available.
  /// </summary>
  private PdfDate GetLastModified() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetLastModified(swigCPtr);
    PdfDate ret = (cPtr == IntPtr.Zero) ? null : new PdfDate(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfReference OriginalReference { get {
      return GetOriginalReference();
  }}
  
  /// <summary>
  /// Wraps the pointer in a new owning PdfReference; a zero pointer gives null.
  /// </summary>
  private PdfReference GetOriginalReference() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetOriginalReference(swigCPtr);
    PdfReference ret = (cPtr == IntPtr.Zero) ? null : new PdfReference(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfArray Annots {
    get { return GetAnnots(); }
    set { SetAnnots(value); }
  }

  /// <summary>
  /// After fetching the annotations, the reported pressure is replaced by a fresh GetMemorySize
  /// reading, so growth in the native page is reflected. For example, with 4000 bytes reported and
  /// a new reading of 6000, 4000 is removed and 6000 added. The exception check runs after this
  /// adjustment.
  /// </summary>
  private PdfArray GetAnnots() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetAnnots(swigCPtr);
    if (nativeSize > 0) GC.RemoveMemoryPressure(nativeSize);
    nativeSize = GetMemorySize();
    if (nativeSize > 0) GC.AddMemoryPressure(nativeSize);
    PdfArray ret = DordeRoNativePINVOKE.makePdfArray(cPtr, false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public System.Drawing.RectangleF VisibleBox { get {
      return GetVisibleBox();
  }}

  /// <summary>
  /// Copies the native rectangle into a System.Drawing.RectangleF through FromLTRB, casting each
  /// side to float. Left 10, top 20, right 110, bottom 220 gives X 10, Y 20, Width 100, Height 200.
  /// The interop rectangle is then disposed.
  /// </summary>
  private System.Drawing.RectangleF GetVisibleBox() {
    DordeRo.Interop.RectangleF slceRect = new DordeRo.Interop.RectangleF(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetVisibleBox(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.RectangleF sdRect = System.Drawing.RectangleF.FromLTRB((float)slceRect.getLeft(), (float)slceRect.getTop(), (float)slceRect.getRight(), (float)slceRect.getBottom());
    slceRect.Dispose();
    return sdRect;
  }

  /// <summary>
  /// Passes the array's native pointer obtained through PdfArray.getCPtr.
  /// </summary>
  private void SetAnnots(PdfArray value) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_SetAnnots(swigCPtr, PdfArray.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native integer result unchanged; this wrapper does not interpret it.
  /// </summary>
  public int BuildLayout() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_BuildLayout(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int ResetLayout() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_ResetLayout(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The search string and both match flags go to the native search as given, and its integer
  /// result is returned unchanged.
  /// </summary>
  public int SearchText(string searchText, bool matchCase, bool matchWholeWord) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_SearchText(swigCPtr, searchText, matchCase, matchWholeWord);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The selection is converted to an interop rectangle side by side, and the finally block
  /// disposes it whether the native call returns or a pending exception is thrown.
  /// </summary>
  public bool SelectText(System.Drawing.RectangleF selectionRect, bool resetPreviousSelection) {
    DordeRo.Interop.RectangleF slceRect = new DordeRo.Interop.RectangleF(selectionRect.Left, selectionRect.Top, selectionRect.Right, selectionRect.Bottom);
    try
    {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_SelectText(swigCPtr, DordeRo.Interop.RectangleF.getCPtr(slceRect), resetPreviousSelection);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally 
    {
      slceRect.Dispose();
    }
  }

  /// <summary>
  /// Same conversion and disposal as SelectText, but calls a separate native selection entry point.
  /// </summary>
  public bool SelectTextWithRect(System.Drawing.RectangleF selectionRect, bool resetPreviousSelection) {
    DordeRo.Interop.RectangleF slceRect = new DordeRo.Interop.RectangleF(selectionRect.Left, selectionRect.Top, selectionRect.Right, selectionRect.Bottom);
    try
    {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_SelectTextWithRect(swigCPtr, DordeRo.Interop.RectangleF.getCPtr(slceRect), resetPreviousSelection);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally 
    {
      slceRect.Dispose();
    }
  }

  /// <summary>
  /// The native rectangle for the given index is copied into System.Drawing form through FromLTRB,
  /// and the interop wrapper is disposed before the copy is returned.
  /// </summary>
  public System.Drawing.RectangleF SetTextSelection(int index) {
    DordeRo.Interop.RectangleF slceRect = new DordeRo.Interop.RectangleF(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_SetTextSelection(swigCPtr, index), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.RectangleF sdRect = System.Drawing.RectangleF.FromLTRB((float)slceRect.getLeft(), (float)slceRect.getTop(), (float)slceRect.getRight(), (float)slceRect.getBottom());
    slceRect.Dispose();
    return sdRect;
  }

  /// <summary>
  /// Converts and disposes the rectangle like SelectTextWithRect but passes no reset flag,
  /// returning only the native boolean.
  /// </summary>
  public bool CanSelectTextWithRect(System.Drawing.RectangleF selectionRect) {
    DordeRo.Interop.RectangleF slceRect = new DordeRo.Interop.RectangleF(selectionRect.Left, selectionRect.Top, selectionRect.Right, selectionRect.Bottom);
    try
    {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_CanSelectTextWithRect(swigCPtr, DordeRo.Interop.RectangleF.getCPtr(slceRect));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally 
    {
      slceRect.Dispose();
    }
  }

  /// <summary>
  /// The native call's string result is returned unchanged.
  /// </summary>
  public string GetSelectedText() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetSelectedText(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LoadPage() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_LoadPage(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int AutoRotate() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_AutoRotate(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double Deskew() {
    double ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_Deskew(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Renders through the native side at nDpi, converts the result with ToSystemBitmap, then
  /// disposes the interop bitmap. The returned System.Drawing.Bitmap belongs to the caller.
  /// </summary>
  public System.Drawing.Bitmap DrawBitmap(int nDpi) {
    DordeRo.Interop.Bitmap bmp = new DordeRo.Interop.Bitmap(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_DrawBitmap__SWIG_0(swigCPtr, nDpi), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.Bitmap ret = bmp.ToSystemBitmap();
    bmp.Dispose();
    return ret;
  }

  /// <summary>
  /// Both enums are passed to the native renderer as their integer values.
  /// </summary>
  public System.Drawing.Bitmap DrawBitmap(int nDpi, DordeRo.Pdf.Interop.DrawingCore drawingCore, DordeRo.Pdf.Interop.CacheDrawingType cache) {
    DordeRo.Interop.Bitmap bmp = new DordeRo.Interop.Bitmap(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_DrawBitmap__SWIG_1(swigCPtr, nDpi, (int)drawingCore, (int)cache), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.Bitmap ret = bmp.ToSystemBitmap();
    bmp.Dispose();
    return ret;
  }

  /// <summary>
  /// The native integer is cast to PageStatistics; C# enum casts do not validate, so a value with
  /// no named member passes through as a number.
  /// </summary>
  public PageStatistics GetPageStatistics() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetPageStatistics(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (PageStatistics)ret;
  }

  /// <summary>
  /// Wraps the native image in a new owning Image, or returns null when the native side returns a
  /// zero pointer.
  /// </summary>
  public DordeRo.Imaging.Image GetScannedImage() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_GetScannedImage(swigCPtr);
    DordeRo.Imaging.Image ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Imaging.Image(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// GetHdc gives the native renderer a device context. The Graphics object cannot be used for
  /// other drawing until ReleaseHdc is called after the native draw.
  /// </summary>
  public bool DrawToHDC(System.Drawing.Graphics graphics) {
    IntPtr hdc = graphics.GetHdc();
    bool retValue = DrawToHDC(hdc);
    graphics.ReleaseHdc(hdc);
    return retValue;
  }
  
  /// <summary>
  /// The raw HDC is passed straight to the native draw; callers must supply a valid device context.
  /// </summary>
  internal bool DrawToHDC(IntPtr hdc) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_DrawToHDC__SWIG_0(swigCPtr, hdc);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same HDC acquisition and release as the simpler overload, passing the drawing core and cache
  /// options through.
  /// </summary>
  public bool DrawToHDC(DordeRo.Pdf.Interop.DrawingCore drawingCore, System.Drawing.Graphics graphics, DordeRo.Pdf.Interop.CacheDrawingType cache) {
    IntPtr hdc = graphics.GetHdc();
    bool retValue = DrawToHDC(drawingCore, hdc, cache);
    graphics.ReleaseHdc(hdc);
    return retValue;
  }
  
  internal bool DrawToHDC(DordeRo.Pdf.Interop.DrawingCore drawingCore, IntPtr hdc, DordeRo.Pdf.Interop.CacheDrawingType cache) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_DrawToHDC__SWIG_1(swigCPtr, (int)drawingCore, hdc, (int)cache);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
    
  /// <summary>
  /// The six doubles are forwarded in the order m11, m12, m21, m22, dx, dy together with the clip
  /// bounds, after the device context is taken from the Graphics object.
  /// </summary>
  public bool DrawToHDC(DordeRo.Pdf.Interop.DrawingCore drawingCore, System.Drawing.Graphics graphics,  double m11, double m12, double m21, double m22, double dx, double dy, System.Drawing.RectangleF clipBounds,  DordeRo.Pdf.Interop.CacheDrawingType cache) {
    IntPtr hdc = graphics.GetHdc();
    bool retValue = DrawToHDC(drawingCore, hdc, m11, m12, m21, m22, dx, dy, clipBounds, cache);
    graphics.ReleaseHdc(hdc);
    return retValue;
  }
  
  /// <summary>
  /// The clip bounds are converted to an interop rectangle that the finally block disposes after
  /// the native draw, even when a pending exception is thrown.
  /// </summary>
  internal bool DrawToHDC(DordeRo.Pdf.Interop.DrawingCore drawingCore, IntPtr hdc, double m11, double m12, double m21, double m22, double dx, double dy, System.Drawing.RectangleF clipBounds,  DordeRo.Pdf.Interop.CacheDrawingType cache) {
    DordeRo.Interop.RectangleF clipRect = new DordeRo.Interop.RectangleF(clipBounds.Left, clipBounds.Top, clipBounds.Right, clipBounds.Bottom);
    try
    {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_DrawToHDC__SWIG_2(swigCPtr, (int)drawingCore, hdc, m11, m12, m21, m22, dx, dy, DordeRo.Interop.RectangleF.getCPtr(clipRect), (int)cache);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally 
    {
      clipRect.Dispose();
    }
  }

  /// <summary>
  /// GCHandle.Alloc gives the native emitter an IntPtr that refers back to the managed XmlWriter.
  /// The handle is freed in finally, so it is only valid for the duration of this call.
  /// </summary>
  internal override void Emit(System.Xml.XmlWriter xmlWriter) {
    GCHandle gch_xmlWriter = GCHandle.Alloc(xmlWriter);
    try
    {
      DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_Emit(swigCPtr, (IntPtr)gch_xmlWriter);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
    finally 
    {
      gch_xmlWriter.Free();
    }
  }

  /// <summary>
  /// Returns null when the native cast yields a zero pointer, meaning the item is not a page;
  /// otherwise it returns a new owning PdfPage with size tracking.
  /// </summary>
  internal static PdfPage DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_DynamicCast(PdfItem.getCPtr(value));
    PdfPage ret = (cPtr == IntPtr.Zero) ? null : new PdfPage(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read-only flag returned directly from the native page.
  /// </summary>
  public bool IsScanned {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_IsScanned_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Both accessors forward to the native page; this wrapper does no range checking on the rotation
  /// value.
  /// </summary>
  public int Rotation {
    set {
      DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_Rotation_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_Rotation_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read-only flag returned directly from the native page.
  /// </summary>
  public bool IsVectorText {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_IsVectorText_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Get and set forward the double unchanged, with no validation in managed code.
  /// </summary>
  public double UserUnit {
    set {
      DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_UserUnit_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_UserUnit_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read-only flag returned directly from the native page.
  /// </summary>
  public bool HasInvisibleText {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfPage_HasInvisibleText_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}

}
