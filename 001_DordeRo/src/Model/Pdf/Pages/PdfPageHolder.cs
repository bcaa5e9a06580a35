/*
 * Wraps a native PDF page holder as a subclass of IPageHolder and exposes the page's rotation,
 * visible box, links and comment annotations. The constructor gives the base an upcast handle
 * while keeping its own typed handle and its own measured memory size. Dispose releases the
 * derived handle first, then the base, then the GC memory pressure. Managed colors and rectangles
 * are converted to and from interop types around each native call, and the temporary interop
 * objects are disposed right after. Every native call is followed by a check for a pending native
 * exception.
 */
namespace DordeRo.Model.Pdf.Pages {

using System;
using System.Drawing;
using DordeRo.Model;
using DordeRo.Interop;
using System.Runtime.InteropServices;
using DordeRo.Model.Pdf.Pages.Plumbing;

public class PdfPageHolder : IPageHolder {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base is built on a separate pointer returned by the native upcast, so base and derived
  /// each hold a handle, and each is released in its own Dispose step.
  /// </summary>
  internal PdfPageHolder(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_SWIGSmartPtrUpcast(cPtr), true, false) {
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

  internal static HandleRef getCPtr(PdfPageHolder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Order matters: the derived native object is deleted and its handle zeroed before base.Dispose
  /// runs, and pressure is removed last. The lock and the cleared ownership flag make repeat calls
  /// harmless.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_PdfPageHolder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Generating a thumbnail can change native memory use, so the size is measured again. For 1000
  /// bytes before and 5000 after, 1000 is removed and 5000 added, leaving the GC aware of 5000.
  /// </summary>
  public override void GenerateThumbnail() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_GenerateThumbnail(swigCPtr);
    if (nativeSize > 0) {
      GC.RemoveMemoryPressure(nativeSize);
    }
    nativeSize = GetMemorySize();
    if (nativeSize > 0) {
      GC.AddMemoryPressure(nativeSize);
    }
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native clone result is wrapped by makeIPageHolder and returned as an IPageHolder.
  /// </summary>
  public override IPageHolder Clone() {
    IPageHolder ret = DordeRoNativePINVOKE.makeIPageHolder(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_Clone(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is passed to and read from the native page unchanged; no range is enforced on the
  /// managed side.
  /// </summary>
  public override int Rotation { set {
      SetRotation(value);
  } get {
      return GetRotation();
  } }

  private int GetRotation() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_GetRotation(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SetRotation(int value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_SetRotation(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal int OriginalIndex { get {
      return GetOriginalIndex();
  } }

  private int GetOriginalIndex() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_GetOriginalIndex(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal PdfPageSource Source { get {
      return GetSource();
  } }

  /// <summary>
  /// Each read creates a new PdfPageSource that owns its pointer, so two reads give distinct
  /// wrappers. A zero pointer gives null.
  /// </summary>
  private PdfPageSource GetSource() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_GetSource(swigCPtr);
    PdfPageSource ret = (cPtr == IntPtr.Zero) ? null : new PdfPageSource(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public System.Drawing.RectangleF PdfVisibleBox { get {
      return GetPdfVisibleBox();
  } }

  /// <summary>
  /// The native rectangle is wrapped only long enough to copy its edges, and FromLTRB then derives
  /// the size. For example, left 10, top 20, right 110 and bottom 220 give X 10, Y 20, width 100
  /// and height 200.
  /// </summary>
  private System.Drawing.RectangleF GetPdfVisibleBox() {
    DordeRo.Interop.RectangleF box = new DordeRo.Interop.RectangleF(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_GetPdfVisibleBox(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.RectangleF ret = System.Drawing.RectangleF.FromLTRB((float)box.getLeft(), (float)box.getTop(), (float)box.getRight(), (float)box.getBottom());
    box.Dispose();
    return ret;
  }

  /// <summary>
  /// The index goes to native code without a managed bounds check; LinkCount reports how many links
  /// the page has.
  /// </summary>
  public Link GetLink(int index) {
    Link ret = DordeRoNativePINVOKE.makeLink(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_GetLink(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is not checked here; CommentCount gives the number of comments on the page.
  /// </summary>
  public Comment GetComment(int index) {
    Comment ret = DordeRoNativePINVOKE.makeComment(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_GetComment(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The System.Drawing color is copied channel by channel into an interop color that lives only
  /// for the native call. makeComment wraps the result before that color is disposed.
  /// </summary>
  public Comment AddHighlightComment(DordeRo.Interop.PointFsCollection location, System.Drawing.Color color, string title, string content) {
    using (var pColor = new DordeRo.Interop.Color(color.R, color.G, color.B, color.A)) {
    Comment ret = DordeRoNativePINVOKE.makeComment(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_AddHighlightComment(swigCPtr, DordeRo.Interop.PointFsCollection.getCPtr(location), DordeRo.Interop.Color.getCPtr(pColor), title, content), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
return ret;
}
  }

  /// <summary>
  /// Same flow as AddHighlightComment, calling the native strike-out variant.
  /// </summary>
  public Comment AddStrikeOutComment(DordeRo.Interop.PointFsCollection location, System.Drawing.Color color, string title, string content) {
    using (var pColor = new DordeRo.Interop.Color(color.R, color.G, color.B, color.A)) {
    Comment ret = DordeRoNativePINVOKE.makeComment(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_AddStrikeOutComment(swigCPtr, DordeRo.Interop.PointFsCollection.getCPtr(location), DordeRo.Interop.Color.getCPtr(pColor), title, content), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
return ret;
}
  }

  /// <summary>
  /// Same flow as AddHighlightComment, calling the native underline variant.
  /// </summary>
  public Comment AddUnderlineComment(DordeRo.Interop.PointFsCollection location, System.Drawing.Color color, string title, string content) {
    using (var pColor = new DordeRo.Interop.Color(color.R, color.G, color.B, color.A)) {
    Comment ret = DordeRoNativePINVOKE.makeComment(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_AddUnderlineComment(swigCPtr, DordeRo.Interop.PointFsCollection.getCPtr(location), DordeRo.Interop.Color.getCPtr(pColor), title, content), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
return ret;
}
  }

  /// <summary>
  /// This overload places a text comment at a location with a color; the overload below takes a
  /// parent Comment instead of a location and color.
  /// </summary>
  public Comment AddTextComment(DordeRo.Interop.PointFsCollection location, System.Drawing.Color color, string title, string content) {
    using (var pColor = new DordeRo.Interop.Color(color.R, color.G, color.B, color.A)) {
    Comment ret = DordeRoNativePINVOKE.makeComment(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_AddTextComment__SWIG_0(swigCPtr, DordeRo.Interop.PointFsCollection.getCPtr(location), DordeRo.Interop.Color.getCPtr(pColor), title, content), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
return ret;
}
  }

  public Comment AddTextComment(Comment parent, string title, string content) {
    Comment ret = DordeRoNativePINVOKE.makeComment(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_AddTextComment__SWIG_1(swigCPtr, Comment.getCPtr(parent), title, content), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is the native success flag; the Comment wrapper passed in is not disposed here.
  /// </summary>
  public bool DeleteComment(Comment comment) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_DeleteComment(swigCPtr, Comment.getCPtr(comment));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All new values are sent in one call, the color is converted as in the Add methods, and the
  /// native result reports success.
  /// </summary>
  public bool ModifyComment(Comment comment, DordeRo.Interop.PointFsCollection newLocation, System.Drawing.Color newColor, string newTitle, string newContent) {
    using (var pColor = new DordeRo.Interop.Color(newColor.R, newColor.G, newColor.B, newColor.A)) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_ModifyComment(swigCPtr, Comment.getCPtr(comment), DordeRo.Interop.PointFsCollection.getCPtr(newLocation), DordeRo.Interop.Color.getCPtr(pColor), newTitle, newContent);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
return ret;
}
  }

  /// <summary>
  /// A zero pointer from the native cast means the holder is not a PdfPageHolder, and the method
  /// returns null. Otherwise the new wrapper owns the pointer and, through the default constructor
  /// argument, measures its memory and adds GC pressure.
  /// </summary>
  internal static PdfPageHolder DynamicCast(IPageHolder value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_DynamicCast(IPageHolder.getCPtr(value));
    PdfPageHolder ret = (cPtr == IntPtr.Zero) ? null : new PdfPageHolder(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LinkCount { get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_LinkCount_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  } }

  /// <summary>
  /// Each access reads native code afresh, so the count reflects comments added or deleted since
  /// the last read.
  /// </summary>
  public int CommentCount { get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHolder_CommentCount_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  } }

}

}
