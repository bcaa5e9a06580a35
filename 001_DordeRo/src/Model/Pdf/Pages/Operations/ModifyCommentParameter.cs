/*
 * Wraps a native parameter describing changes to one existing Comment. It offers four constructors
 * for four sets of fields: position, color, title and content together; position alone; color
 * alone; or title and content. The color-taking constructors go through a static helper that
 * copies System.Drawing.Color into a temporary interop color and disposes it after the native
 * call. Getters read position, color, title, content and the comment back from native code each
 * time, and rethrow any pending native exception. The native object's size is reported to the
 * garbage collector until Dispose.
 */
namespace DordeRo.Model.Pdf.Pages.Operations {

using System;
using System.Runtime.InteropServices;

public class ModifyCommentParameter : Parameter {
  /// <summary>
  /// Handle to the derived native object; zeroed by Dispose so later calls skip the delete.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared just before the native delete, so this wrapper deletes the object at most once.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Amount added with GC.AddMemoryPressure, kept so Dispose removes the same amount; zero means
  /// nothing was added.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base gets the upcast pointer with counting turned off, so pressure is added only here, for
  /// a non-zero pointer with calcMemSize true.
  /// </summary>
  internal ModifyCommentParameter(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter_SWIGSmartPtrUpcast(cPtr), true, false) {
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

  internal static HandleRef getCPtr(ModifyCommentParameter obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   protected override void Dispose(bool disposing) {
    // Ownership, handle and nativeSize are reset inside the lock, so repeated or concurrent
    // Dispose calls delete and remove pressure at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter(swigCPtr);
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
  /// A static helper lets the color conversion and its cleanup run inside the this(...) initializer
  /// before the instance exists.
  /// </summary>
  private static IntPtr SwigConstructModifyCommentParameter(DordeRo.Model.Pdf.Pages.Plumbing.Comment modifiedComment, DordeRo.Interop.PointFsCollection position, System.Drawing.Color color, string title, string content) {
		// Channels are copied in R, G, B, A order; the finally below disposes this temporary
		// whether the native constructor returns or throws.
		DordeRo.Interop.Color SWIGcolor_local = new DordeRo.Interop.Color(color.R, color.G, color.B, color.A);

try { return DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter__SWIG_0(DordeRo.Model.Pdf.Pages.Plumbing.Comment.getCPtr(modifiedComment), DordeRo.Interop.PointFsCollection.getCPtr(position), DordeRo.Interop.Color.getCPtr(SWIGcolor_local), title, content); } finally { if (SWIGcolor_local != null) SWIGcolor_local.Dispose(); } 
  }

  /// <summary>
  /// The native object is created and wrapped first; a pending native exception is rethrown only
  /// after that.
  /// </summary>
  public ModifyCommentParameter(DordeRo.Model.Pdf.Pages.Plumbing.Comment modifiedComment, DordeRo.Interop.PointFsCollection position, System.Drawing.Color color, string title, string content) : this(SwigConstructModifyCommentParameter(modifiedComment, position, color, title, content), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Position-only form: no color is converted, so no temporary interop object is made.
  /// </summary>
  public ModifyCommentParameter(DordeRo.Model.Pdf.Pages.Plumbing.Comment modifiedComment, DordeRo.Interop.PointFsCollection position) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter__SWIG_1(DordeRo.Model.Pdf.Pages.Plumbing.Comment.getCPtr(modifiedComment), DordeRo.Interop.PointFsCollection.getCPtr(position)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload of the helper for the color-only constructor, with the same conversion and cleanup
  /// but no position or text.
  /// </summary>
  private static IntPtr SwigConstructModifyCommentParameter(DordeRo.Model.Pdf.Pages.Plumbing.Comment modifiedComment, System.Drawing.Color color) {
		DordeRo.Interop.Color SWIGcolor_local = new DordeRo.Interop.Color(color.R, color.G, color.B, color.A);

try { return DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter__SWIG_2(DordeRo.Model.Pdf.Pages.Plumbing.Comment.getCPtr(modifiedComment), DordeRo.Interop.Color.getCPtr(SWIGcolor_local)); } finally { if (SWIGcolor_local != null) SWIGcolor_local.Dispose(); } 
  }

  public ModifyCommentParameter(DordeRo.Model.Pdf.Pages.Plumbing.Comment modifiedComment, System.Drawing.Color color) : this(SwigConstructModifyCommentParameter(modifiedComment, color), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Title-and-content form: no color or position is passed, so no helper is needed.
  /// </summary>
  public ModifyCommentParameter(DordeRo.Model.Pdf.Pages.Plumbing.Comment modifiedComment, string title, string content) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter__SWIG_3(DordeRo.Model.Pdf.Pages.Plumbing.Comment.getCPtr(modifiedComment), title, content), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public DordeRo.Interop.PointFsCollection GetPosition() {
    // Each call wraps the returned pointer in a new PointFsCollection, passing true as the second
    // argument.
    DordeRo.Interop.PointFsCollection ret = new DordeRo.Interop.PointFsCollection(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter_GetPosition(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public System.Drawing.Color Color {
    get {
      return GetColor();
    } 
  }

  private System.Drawing.Color GetColor() {
    DordeRo.Interop.Color tmpColor = new DordeRo.Interop.Color(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter_GetColor(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // FromArgb takes alpha first; a color made by FromArgb(200, 10, 20, 30) is stored as interop
    // (10, 20, 30, 200) and read back as the same ARGB value.
    System.Drawing.Color ret = System.Drawing.Color.FromArgb(tmpColor.getAlpha(),  tmpColor.getRed(),  tmpColor.getGreen(),  tmpColor.getBlue()); 
// The temporary interop color is disposed once its four channels are copied.
tmpColor.Dispose(); 
    return ret;
  }

  public string Title {
    get {
      return GetTitle();
    } 
  }

  private string GetTitle() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter_GetTitle(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Content {
    get {
      return GetContent();
    } 
  }

  private string GetContent() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter_GetContent(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DordeRo.Model.Pdf.Pages.Plumbing.Comment ModifiedComment {
    get {
      return GetModifiedComment();
    } 
  }

  private DordeRo.Model.Pdf.Pages.Plumbing.Comment GetModifiedComment() {
    // The comment is obtained through makeComment with false as the second argument.
    DordeRo.Model.Pdf.Pages.Plumbing.Comment ret = DordeRoNativePINVOKE.makeComment(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter_GetModifiedComment(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static ModifyCommentParameter DynamicCast(Parameter value) {
    IntPtr tmp = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operations_ModifyCommentParameter_DynamicCast(Parameter.getCPtr(value));
    // A zero pointer from the native cast yields null; otherwise the new wrapper owns the result
    // and counts its size.
    ModifyCommentParameter ret = (tmp == IntPtr.Zero ? null : new ModifyCommentParameter(tmp, true, true));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
