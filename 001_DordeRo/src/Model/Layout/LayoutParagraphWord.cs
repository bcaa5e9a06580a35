/*
 * Wraps a native paragraph word and serves as the base for LayoutParagraphListItem. Getters call
 * DordeRoNativePINVOKE with swigCPtr and rethrow any error recorded in SWIGPendingException.
 * Native matrix, size and rectangle results are copied into System.Drawing structures, and their
 * interop wrappers are disposed straight away. A subclass passes its upcast pointer here with
 * ownership on and size measuring off, so this level deletes that handle in Dispose while the
 * subclass reports memory pressure. Text is virtual so the subclass can replace it. GetID, GetRef
 * and the run-index properties are shared with it.
 */
namespace DordeRo.Model.Layout {
using System;
using System.Runtime.InteropServices;

public class LayoutParagraphWord : LayoutObject {
  /// <summary>
  /// When this object is the base of a list item, this handle holds the upcast pointer that was
  /// passed in.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper must delete its native object. A list item always sets it for its base
  /// part.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// This stays 0 when the constructor ran with calcMemSize false, as it does under a list item.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// A non-zero pointer with calcMemSize true leads to a memory-size query. Otherwise nothing is
  /// reported to the GC.
  /// </summary>
  internal LayoutParagraphWord(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphWord_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        nativeSize = (int)this.GetMemorySize();
        // Zero or negative sizes are skipped, because the GC rejects them.
        if (nativeSize > 0)
          System.GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  internal static HandleRef getCPtr(LayoutParagraphWord obj) {
    // A null word maps to a zero handle for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before delete, so only the first Dispose frees the native word.
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutParagraphWord(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The LayoutObject base releases its handle next, and the memory pressure is removed last.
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
    // Failure is checked before dEtT's components are read, so a native error never yields a
    // half-built matrix.
    global::DordeRo.Interop.Matrix dEtT = new global::DordeRo.Interop.Matrix(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphWord_GetTransform(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // A through Ty become m11, m12, m21, m22, dx and dy. An identity matrix (1, 0, 0, 1, 0, 0)
    // stays the identity. Each read returns a fresh Matrix.
    System.Drawing.Drawing2D.Matrix retMatrix = new global::System.Drawing.Drawing2D.Matrix(dEtT.A(), dEtT.B(), dEtT.C(), dEtT.D(), dEtT.Tx(), dEtT.Ty());
    dEtT.Dispose();
    return retMatrix; 
  }

  public override System.Drawing.SizeF Size { 
    get { return this.GetSize(); } 
  }

  private System.Drawing.SizeF GetSize() {
    global::DordeRo.Interop.SizeF dEtT = new global::DordeRo.Interop.SizeF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphWord_GetSize(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // getX gives Width and getY gives Height.
    System.Drawing.SizeF retSize = new System.Drawing.SizeF(dEtT.getX(), dEtT.getY());
    dEtT.Dispose();
    return retSize; 
  }

  public override System.Drawing.RectangleF Bounds { 
    get { return this.GetBounds(); } 
  }

  private System.Drawing.RectangleF GetBounds() {
    global::DordeRo.Interop.RectangleF dEtT = new global::DordeRo.Interop.RectangleF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphWord_GetBounds(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // FromLTRB turns the four edges into position and size. Left 0, top 5, right 30, bottom 17
    // gives X 0, Y 5, Width 30, Height 12.
    System.Drawing.RectangleF retRectangle = System.Drawing.RectangleF.FromLTRB((float)dEtT.getLeft(), (float)dEtT.getTop(), (float)dEtT.getRight(), (float)dEtT.getBottom());
    dEtT.Dispose();
    return retRectangle; 
  }

  public override int GetID() {
    // A list item inherits this method, so its ID is read through the word-level handle.
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphWord_GetID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override IntPtr GetRef() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphWord_GetRef(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so that LayoutParagraphListItem can read its text through its own native call.
  /// </summary>
  public virtual string Text { 
    get { return this.GetText(); } 
  }

  private string GetText() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphWord_GetText(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the raw native reference of the paragraph containing this word. No wrapper is created.
  /// </summary>
  public IntPtr GetParagraphRef() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphWord_GetParagraphRef(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static LayoutParagraphWord DynamicCast(LayoutObject value) {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphWord_DynamicCast(LayoutObject.getCPtr(value));
    // A zero pointer means the object is not a word, and the result is null. Otherwise the new
    // wrapper owns the pointer.
    LayoutParagraphWord obj = (ret == IntPtr.Zero) ? null : new LayoutParagraphWord(ret, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return obj;
  }

  public int FirstRunIndex { 
    get {
      // FirstRunIndex and FirstRunCharIndex mark where the word starts, and LastRunIndex and
      // LastRunCharIndex mark where it ends. All four are read from native code on each access.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphWord_FirstRunIndex_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int FirstRunCharIndex { 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphWord_FirstRunCharIndex_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int LastRunIndex { 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphWord_LastRunIndex_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int LastRunCharIndex { 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphWord_LastRunCharIndex_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
