/*
 * Wraps a native paragraph line and exposes its transform, size, text, child layout objects,
 * owning paragraph reference and the run positions where the line starts and ends. Each getter
 * calls DordeRoNativePINVOKE with swigCPtr and checks SWIGPendingException before returning, so
 * native errors surface as managed exceptions. Transform and Size are copied into System.Drawing
 * values, and the interop wrappers are disposed at once. Children are loaded lazily into
 * childrenCollection and reused by enumeration and indexing. The run indices, Count, AllText and
 * GetParagraphRef are fetched again on every call. Native memory is released in Dispose only when
 * this wrapper was created as owner.
 */
namespace DordeRo.Model.Layout {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class LayoutParagraphLine : LayoutObject, IEnumerable<LayoutObject> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag for the native line. It is set from the constructor and cleared in Dispose
  /// before the delete call, which keeps the delete to at most once.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Amount added as GC memory pressure. It stays 0 when no size was measured, so Dispose has
  /// nothing to subtract.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Lazily filled cache of child layout objects. It is shared by GetLayoutObjects, the enumerators
  /// and the indexer.
  /// </summary>
  private LayoutObjectsCollection childrenCollection;

  /// <summary>
  /// The base gets the upcast pointer with its own flags, while this level records the raw pointer
  /// and its ownership. The memory size is measured only for a non-zero pointer when calcMemSize is
  /// true.
  /// </summary>
  internal LayoutParagraphLine(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        nativeSize = (int)this.GetMemorySize();
        // Only a positive size is reported, because GC.AddMemoryPressure throws for zero or
        // negative amounts.
        if (nativeSize > 0)
          System.GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  internal static HandleRef getCPtr(LayoutParagraphLine obj) {
    // Null becomes a zero handle, so a null line passed to native code arrives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the native delete, so a re-entrant or repeated Dispose skips
        // the delete.
        if(swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutParagraphLine(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned, which stops later calls from reaching
        // a freed or foreign object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base releases its own handle before this level removes its memory pressure. nativeSize
      // is then reset, so pressure is never removed twice.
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
    // The returned native matrix is wrapped in dEtT only long enough to copy its six values out.
    global::DordeRo.Interop.Matrix dEtT = new global::DordeRo.Interop.Matrix(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_GetTransform(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // The components go in order into m11, m12, m21, m22, dx and dy. Values 0, 1, -1, 0, 0, 0 give
    // a 90-degree rotation with no offset. A new Matrix is created on every read.
    System.Drawing.Drawing2D.Matrix retMatrix = new global::System.Drawing.Drawing2D.Matrix(dEtT.A(), dEtT.B(), dEtT.C(), dEtT.D(), dEtT.Tx(), dEtT.Ty());
    dEtT.Dispose();
    return retMatrix; 
  }

  public override System.Drawing.SizeF Size { 
    get { return this.GetSize(); } 
  }

  private System.Drawing.SizeF GetSize() {
    global::DordeRo.Interop.SizeF dEtT = new global::DordeRo.Interop.SizeF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_GetSize(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Width comes from getX and Height from getY.
    System.Drawing.SizeF retSize = new System.Drawing.SizeF(dEtT.getX(), dEtT.getY());
    dEtT.Dispose();
    return retSize; 
  }

  public override int GetID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_GetID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override IntPtr GetRef() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_GetRef(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string AllText { 
    get { return this.GetAllText(); } 
  }

  private string GetAllText() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_GetAllText(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

	IEnumerator<LayoutObject> System.Collections.Generic.IEnumerable<LayoutObject>.GetEnumerator() {
	  // Enumeration goes through GetLayoutObjects, so the first foreach also creates and caches
	  // the children.
	  return GetLayoutObjects().GetEnumerator();
	}

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
	  return GetLayoutObjects().GetEnumerator();
	}

	public LayoutObject this[int index]
	{  
	  // The indexer uses the same cached collection as enumeration.
	  get {return GetLayoutObjects()[index];}
	}

  public LayoutObjectsCollection GetLayoutObjects() {
    // The collection is created only when the cache is empty, then tagged with this line as owner.
    // Later calls return the same instance.
    if (childrenCollection == null) {
      childrenCollection = Native_GetLayoutObjects();
      childrenCollection.owner = this;
    }
    return childrenCollection;
  }
  private LayoutObjectsCollection Native_GetLayoutObjects() {
    // This is called once per wrapper, through GetLayoutObjects.
    LayoutObjectsCollection ret = new LayoutObjectsCollection(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_GetLayoutObjects(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntPtr GetParagraphRef() {
    // Returns the native reference of the paragraph holding this line as a raw IntPtr. No managed
    // wrapper is built around it.
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_GetParagraphRef(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static LayoutParagraphLine DynamicCast(LayoutObject value) {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_DynamicCast(LayoutObject.getCPtr(value));
    // A zero result from the native cast yields null. Otherwise the new wrapper takes ownership of
    // the returned pointer.
    LayoutParagraphLine obj = (ret == IntPtr.Zero) ? null : new LayoutParagraphLine(ret, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return obj;
  }

  public int FirstRunIndex { 
    get {
      // FirstRunIndex and FirstRunCharIndex together give where the line starts. Both are read
      // from native code on each access.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_FirstRunIndex_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int FirstRunCharIndex { 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_FirstRunCharIndex_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int LastRunIndex { 
    get {
      // LastRunIndex and LastRunCharIndex give where the line ends. Like the start values, they
      // are not cached.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_LastRunIndex_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int LastRunCharIndex { 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_LastRunCharIndex_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int Count { 
    get {
      // Count asks native code directly rather than counting the cached collection.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutParagraphLine_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
