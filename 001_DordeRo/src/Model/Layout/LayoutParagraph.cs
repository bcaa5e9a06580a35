/*
 * Wraps a native layout paragraph so managed code can read its geometry, text and child layout
 * objects. Property reads and methods call DordeRoNativePINVOKE with swigCPtr, then rethrow any
 * error the native side left in SWIGPendingException before returning. Native geometry results are
 * copied into System.Drawing values, and their interop wrappers are disposed right after the copy.
 * Children are fetched once into childrenCollection and shared by the enumerators and the indexer.
 * Count, Rotation, AllText and ChunkLines go back to native code on every read. Dispose frees the
 * native object only when this wrapper owns it.
 */
namespace DordeRo.Model.Layout {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class LayoutParagraph : LayoutObject, IEnumerable<LayoutObject> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper owns the native paragraph. Dispose clears it before calling delete, so
  /// a second Dispose cannot delete the same object again.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes reported to the GC at construction, kept so that Dispose removes exactly that amount and
  /// no more.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base receives the pointer after the native upcast, so each level holds its own handle to
  /// the same native object. With calcMemSize false, or a zero pointer, no size is measured and
  /// nativeSize stays 0. Dispose then skips RemoveMemoryPressure.
  /// </summary>
  internal LayoutParagraph(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraph_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        nativeSize = (int)this.GetMemorySize();
        // GC.AddMemoryPressure rejects values that are not positive, so a zero size, or a negative
        // one from the int cast, is not reported.
        if (nativeSize > 0)
          System.GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  internal static HandleRef getCPtr(LayoutParagraph obj) {
    // A null paragraph maps to a zero handle. Native calls given a null wrapper therefore receive
    // a null pointer instead of failing here with a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutParagraph(swigCPtr);
        }
        // The handle is cleared whether or not this wrapper owned the object, so any later call
        // passes a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      // Pressure is removed after base.Dispose and then reset to 0. A repeated Dispose, or a
      // wrapper built with calcMemSize false, has nothing to remove.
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
    // The pending-exception check comes straight after the native call, so a native failure
    // surfaces before any matrix component is read.
    global::DordeRo.Interop.Matrix dEtT = new global::DordeRo.Interop.Matrix(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraph_GetTransform(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // A, B, C, D, Tx and Ty map in order to the constructor's m11, m12, m21, m22, dx and dy. For
    // example, 1, 0, 0, 1, 5, 10 gives a pure translation by (5, 10). Each read of Transform
    // builds a new IDisposable Matrix that the caller holds.
    System.Drawing.Drawing2D.Matrix retMatrix = new global::System.Drawing.Drawing2D.Matrix(dEtT.A(), dEtT.B(), dEtT.C(), dEtT.D(), dEtT.Tx(), dEtT.Ty());
    dEtT.Dispose();
    return retMatrix; 
  }

  public override System.Drawing.SizeF Size { 
    get { return this.GetSize(); } 
  }

  private System.Drawing.SizeF GetSize() {
    global::DordeRo.Interop.SizeF dEtT = new global::DordeRo.Interop.SizeF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraph_GetSize(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // getX becomes Width and getY becomes Height. For example, a native size of 200 by 40 gives
    // SizeF(200, 40).
    System.Drawing.SizeF retSize = new System.Drawing.SizeF(dEtT.getX(), dEtT.getY());
    dEtT.Dispose();
    return retSize; 
  }

  public override int GetID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraph_GetID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override IntPtr GetRef() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraph_GetRef(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LayoutChunkLinesCollection ChunkLines { 
    get { return this.GetChunkLines(); } 
  }

  private LayoutChunkLinesCollection GetChunkLines() {
    // Each read of ChunkLines builds a new collection wrapper. Unlike the layout-object children,
    // it is not cached.
    LayoutChunkLinesCollection ret = new LayoutChunkLinesCollection(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraph_GetChunkLines(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string AllText { 
    get { return this.GetAllText(); } 
  }

  private string GetAllText() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraph_GetAllText(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

	IEnumerator<LayoutObject> System.Collections.Generic.IEnumerable<LayoutObject>.GetEnumerator() {
	  // Both enumerator forms walk the cached children collection, so enumeration and the indexer
	  // share one wrapper instance.
	  return GetLayoutObjects().GetEnumerator();
	}

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
	  return GetLayoutObjects().GetEnumerator();
	}

	public LayoutObject this[int index]
	{  
	  // Indexing goes through GetLayoutObjects, so the first indexed access also creates the
	  // cache.
	  get {return GetLayoutObjects()[index];}
	}

  public LayoutObjectsCollection GetLayoutObjects() {
    // The collection is created on first use and kept for the life of this wrapper. The owner link
    // is set only at that moment.
    if (childrenCollection == null) {
      childrenCollection = Native_GetLayoutObjects();
      childrenCollection.owner = this;
    }
    return childrenCollection;
  }
  private LayoutObjectsCollection Native_GetLayoutObjects() {
    LayoutObjectsCollection ret = new LayoutObjectsCollection(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraph_GetLayoutObjects(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static LayoutParagraph DynamicCast(LayoutObject value) {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraph_DynamicCast(LayoutObject.getCPtr(value));
    // A zero pointer from the native cast means the object is not a paragraph, and the result is
    // null. Otherwise the new wrapper owns the returned pointer and, by default, measures its
    // memory size.
    LayoutParagraph obj = (ret == IntPtr.Zero) ? null : new LayoutParagraph(ret, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Filled by GetLayoutObjects and null until its first call.
  /// </summary>
  private LayoutObjectsCollection childrenCollection;

  public int Count { 
    get {
      // Count is read from native code on each access, not from the cached collection.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraph_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double Rotation { 
    get {
      // Rotation is read from native code as a double each time and is not stored.
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraph_Rotation_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
