/*
 * Wraps a native list-item paragraph element as a specialised LayoutParagraphWord. It has its own
 * native handle and replaces Transform, Size, Bounds and Text with calls made through that handle.
 * GetID, GetRef, GetParagraphRef and the run indices are inherited, so they run on the word-level
 * handle the base holds. Construction and Dispose follow the base pattern: pressure is measured
 * and ownership kept at this level, and the base's delete runs when Dispose passes down.
 */
namespace DordeRo.Model.Layout {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each level of the hierarchy keeps its own swigCPtr, ownership flag and nativeSize.
/// </summary>
public class LayoutParagraphListItem : LayoutParagraphWord {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The word constructor receives the upcast pointer with cMemoryOwn true and calcMemSize false.
  /// The base therefore owns and deletes its handle but reports no memory pressure, which leaves
  /// this level to report the size once.
  /// </summary>
  internal LayoutParagraphListItem(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphListItem_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        nativeSize = (int)this.GetMemorySize();
        // Pressure is added only for a positive size, since GC.AddMemoryPressure throws for zero
        // or negative values.
        if (nativeSize > 0)
          System.GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  internal static HandleRef getCPtr(LayoutParagraphListItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the native delete, so a repeated Dispose does not
        // delete again.
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutParagraphListItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose is the word-level Dispose, which deletes the upcast handle, because this
      // constructor gave it ownership.
      base.Dispose(disposing);
      if (nativeSize > 0) {
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public override System.Drawing.Drawing2D.Matrix Transform { 
    get { return this.GetTransform(); } 
  }

  private System.Drawing.Drawing2D.Matrix GetTransform() {
    global::DordeRo.Interop.Matrix dEtT = new global::DordeRo.Interop.Matrix(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphListItem_GetTransform(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // The six values fill m11, m12, m21, m22, dx and dy in that order. A new Matrix is returned on
    // each read.
    System.Drawing.Drawing2D.Matrix retMatrix = new global::System.Drawing.Drawing2D.Matrix(dEtT.A(), dEtT.B(), dEtT.C(), dEtT.D(), dEtT.Tx(), dEtT.Ty());
    dEtT.Dispose();
    return retMatrix; 
  }

  public override System.Drawing.SizeF Size { 
    get { return this.GetSize(); } 
  }

  private System.Drawing.SizeF GetSize() {
    global::DordeRo.Interop.SizeF dEtT = new global::DordeRo.Interop.SizeF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphListItem_GetSize(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.SizeF retSize = new System.Drawing.SizeF(dEtT.getX(), dEtT.getY());
    dEtT.Dispose();
    return retSize; 
  }

  public override System.Drawing.RectangleF Bounds { 
    get { return this.GetBounds(); } 
  }

  private System.Drawing.RectangleF GetBounds() {
    global::DordeRo.Interop.RectangleF dEtT = new global::DordeRo.Interop.RectangleF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphListItem_GetBounds(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // The edges are cast to float and turned into a rectangle. For example, left 10, top 20, right
    // 110, bottom 70 gives X 10, Y 20, Width 100, Height 50.
    System.Drawing.RectangleF retRectangle = System.Drawing.RectangleF.FromLTRB((float)dEtT.getLeft(), (float)dEtT.getTop(), (float)dEtT.getRight(), (float)dEtT.getBottom());
    dEtT.Dispose();
    return retRectangle; 
  }

  /// <summary>
  /// Text overrides the word version, so a list item reads its text through its own native call.
  /// </summary>
  public override string Text { 
    get { return this.GetText(); } 
  }

  private string GetText() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphListItem_GetText(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static LayoutParagraphListItem DynamicCast(LayoutObject value) {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphListItem_DynamicCast(LayoutObject.getCPtr(value));
    // Null is returned when the native cast gives a zero pointer. Otherwise the wrapper owns the
    // pointer it was given.
    LayoutParagraphListItem obj = (ret == IntPtr.Zero) ? null : new LayoutParagraphListItem(ret, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return obj;
  }

}

}
