/*
 * Wraps a native parameter object that describes a comment to add, and exposes its fields as
 * read-only managed properties. It is built either from a page holder, annotation type, position,
 * color, title and content, or from an existing Comment plus title and content. Every getter
 * passes the stored native handle to a native accessor, then rethrows any exception the native
 * side left pending. The class keeps its own handle and ownership flag next to those held by
 * Parameter. It reports the native object's size to the garbage collector from construction until
 * Dispose.
 */
namespace DordeRo.Model.Pdf.Pages.Operations {

using System;
using System.Runtime.InteropServices;

public class AddCommentParameter : Parameter {
  /// <summary>
  /// Handle to the derived native object; set to a zero handle once Dispose runs, so a later
  /// Dispose skips the delete.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; cleared before the delete so this class
  /// never deletes it twice.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes passed to GC.AddMemoryPressure, kept so Dispose removes exactly that amount; zero means
  /// none was added.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base gets an upcast pointer with size counting turned off, so only this constructor adds
  /// memory pressure; a zero pointer or calcMemSize false leaves nativeSize at 0.
  /// </summary>
  internal AddCommentParameter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddCommentParameter_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr)
    {
        if (calcMemSize)
        {
            nativeSize = GetMemorySize();
			
            if (nativeSize > 0)
            {
                GC.AddMemoryPressure(nativeSize);
            }
        }
    }
  }

  internal static HandleRef getCPtr(AddCommentParameter obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // line throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   protected override void Dispose(bool disposing) {
    // The lock stops two concurrent Dispose calls from both deleting or both removing pressure;
    // after the first run the handle and nativeSize are zero, so a repeat call does nothing here.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Operations_AddCommentParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);

      if(nativeSize > 0)
      {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// A static helper is needed because the conversion and cleanup must happen inside the this(...)
  /// initializer, before any instance exists.
  /// </summary>
  private static IntPtr SwigConstructAddCommentParameter(IPageHolder page, DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType type, DordeRo.Interop.PointFsCollection position, System.Drawing.Color color, string title, string content) {
		// The color is copied channel by channel in R, G, B, A order; the finally block disposes
		// this temporary whether the native constructor returns or throws.
		DordeRo.Interop.Color SWIGcolor_local = new DordeRo.Interop.Color(color.R, color.G, color.B, color.A);

try { return DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Operations_AddCommentParameter__SWIG_0(IPageHolder.getCPtr(page), (int)type, DordeRo.Interop.PointFsCollection.getCPtr(position), DordeRo.Interop.Color.getCPtr(SWIGcolor_local), title, content); } finally { if (SWIGcolor_local != null) SWIGcolor_local.Dispose(); } 
  }

  /// <summary>
  /// The native object is created and wrapped with ownership first, and only then is a pending
  /// native exception rethrown.
  /// </summary>
  public AddCommentParameter(IPageHolder page, DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType type, DordeRo.Interop.PointFsCollection position, System.Drawing.Color color, string title, string content) : this(SwigConstructAddCommentParameter(page, type, position, color, title, content), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null parentComment reaches native code as a zero pointer; no position or color is given in
  /// this form.
  /// </summary>
  public AddCommentParameter(DordeRo.Model.Pdf.Pages.Plumbing.Comment parentComment, string title, string content) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Operations_AddCommentParameter__SWIG_1(DordeRo.Model.Pdf.Pages.Plumbing.Comment.getCPtr(parentComment), title, content), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public IPageHolder IPageHolder {
    get {
      return GetIPageHolder();
    } 
  }

  private IPageHolder GetIPageHolder() {
    // Passes false as the second argument to makeIPageHolder, unlike GetPosition, which wraps its
    // result with true.
    IPageHolder ret = DordeRoNativePINVOKE.makeIPageHolder(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddCommentParameter_GetIPageHolder(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DordeRo.Interop.PointFsCollection GetPosition() {
    // Each call wraps the returned pointer in a new PointFsCollection, so two calls give two
    // distinct managed objects.
    DordeRo.Interop.PointFsCollection ret = new DordeRo.Interop.PointFsCollection(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddCommentParameter_GetPosition(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public System.Drawing.Color Color {
    get {
      return GetColor();
    } 
  }

  private System.Drawing.Color GetColor() {
    DordeRo.Interop.Color tmpColor = new DordeRo.Interop.Color(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddCommentParameter_GetColor(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Channels are read back in alpha, red, green, blue order for FromArgb; a color made by
    // FromArgb(128, 255, 0, 0) is stored as interop (255, 0, 0, 128) and returns as the same ARGB
    // value.
    System.Drawing.Color ret = System.Drawing.Color.FromArgb(tmpColor.getAlpha(),  tmpColor.getRed(),  tmpColor.getGreen(),  tmpColor.getBlue()); 
tmpColor.Dispose(); 
    return ret;
  }

  public string Title {
    get {
      return GetTitle();
    } 
  }

  private string GetTitle() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddCommentParameter_GetTitle(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Content {
    get {
      return GetContent();
    } 
  }

  private string GetContent() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddCommentParameter_GetContent(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static AddCommentParameter DynamicCast(Parameter value) {
    IntPtr tmp = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddCommentParameter_DynamicCast(Parameter.getCPtr(value));
    // A zero pointer from the native cast means value is not this type and yields null; otherwise
    // the new wrapper owns the pointer and counts its size.
    AddCommentParameter ret = (tmp == IntPtr.Zero ? null : new AddCommentParameter(tmp, true, true));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType Type {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_AddCommentParameter_Type_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      // The native int is cast without a range check, so a value that names no AnnotationType
      // member comes back as an unnamed enum value.
      return (DordeRo.Model.Pdf.Pages.Plumbing.AnnotationType)ret;
    } 
  }
}

}
