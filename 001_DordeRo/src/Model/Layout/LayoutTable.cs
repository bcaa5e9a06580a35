/*
 * Presents a native layout table as a LayoutObject whose children can be indexed and enumerated.
 * Geometry, ID, reference and count are read from the native object on each access. Native matrix
 * and size values are copied into System.Drawing types, and their temporary wrappers are disposed
 * right after. The child collection is fetched from native code on first use by the indexer,
 * enumeration or GetLayoutObjects, then cached and reused.
 */
namespace DordeRo.Model.Layout {

  public class LayoutTable : LayoutObject, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<LayoutObject> {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;
  /// <summary>
  /// Null until the first call to GetLayoutObjects; after that, every indexer and enumerator call
  /// uses this same instance.
  /// </summary>
  private DordeRo.Model.Layout.LayoutObjectsCollection childrenCollection;

  internal LayoutTable(global::System.IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutTable_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    if (System.IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0) {
          System.GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(LayoutTable obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
	lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutTable(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (nativeSize > 0) {
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  public override System.Drawing.Drawing2D.Matrix Transform { 
    get { 
      return GetTransform(); 
    }  
  }

  private System.Drawing.Drawing2D.Matrix GetTransform() {
    // The temporary wrapper owns its native matrix and is disposed once the six components are
    // copied. The returned Matrix is therefore managed-only, and a new one is built on every read
    // of Transform.
    DordeRo.Interop.Matrix tmp = new DordeRo.Interop.Matrix(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutTable_GetTransform(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.Drawing2D.Matrix res = new System.Drawing.Drawing2D.Matrix(tmp.A(), tmp.B(), tmp.C(), tmp.D(), tmp.Tx(), tmp.Ty());
    tmp.Dispose();
    return res;
  }

  public override System.Drawing.SizeF Size { 
    get { 
      return GetSize(); 
    }  
  }

  private System.Drawing.SizeF GetSize() {
    DordeRo.Interop.SizeF tmp = new DordeRo.Interop.SizeF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutTable_GetSize(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // getX becomes Width and getY becomes Height.
    System.Drawing.SizeF res = new System.Drawing.SizeF(tmp.getX(), tmp.getY());
    tmp.Dispose();
    return res;
  }

  public override int GetID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutTable_GetID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override System.IntPtr GetRef() {
    System.IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutTable_GetRef(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both enumerators come from the cached collection, so the first enumeration performs the native
  /// fetch.
  /// </summary>
  System.Collections.Generic.IEnumerator<LayoutObject> System.Collections.Generic.IEnumerable<LayoutObject>.GetEnumerator()
  {
    return GetLayoutObjects().GetEnumerator();
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
  {
    return GetLayoutObjects().GetEnumerator();
  }

  public LayoutObject this[int index]
  {
    get
    {
      return GetLayoutObjects()[index];
    }
  }

  /// <summary>
  /// The owner is set only when the collection is first created, linking the collection back to
  /// this table.
  /// </summary>
  public LayoutObjectsCollection GetLayoutObjects() {
    if (childrenCollection == null) {
      childrenCollection = Native_GetLayoutObjects();
      childrenCollection.owner = this;
    }
    return childrenCollection;
  }

  private LayoutObjectsCollection Native_GetLayoutObjects() {
    // The collection wrapper is created with false as its ownership flag.
    LayoutObjectsCollection ret = new LayoutObjectsCollection(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutTable_GetLayoutObjects(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  internal new static LayoutTable DynamicCast(DordeRo.Model.Layout.LayoutObject value) {
    System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutTable_DynamicCast(DordeRo.Model.Layout.LayoutObject.getCPtr(value));
    // A zero pointer means value is not a table natively and gives null; a non-zero pointer gets a
    // wrapper that owns it.
    LayoutTable ret = (cPtr == System.IntPtr.Zero) ? null : new LayoutTable(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read natively on every access rather than from the cached collection.
  /// </summary>
  public int Count { 
    get { 
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutTable_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  }

}
