/*
 * Wraps a native group of layout objects and lets callers enumerate, index and count its children.
 * Children come from one collection fetched from the native side on first use and cached for the
 * wrapper's lifetime, so enumeration and the indexer share it. Count instead asks the native side
 * on every read. Handle, ownership and memory-pressure handling follow the same two-handle scheme
 * as the other layout wrappers: the derived pointer here, the upcast pointer in the base.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DordeRo.Model.Layout
{
#pragma warning disable 1591

public class LayoutGroup : LayoutObject, System.Collections.Generic.IEnumerable<LayoutObject> {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;
  private LayoutObjectsCollection childrenCollection;

  /// <summary>
  /// The base owns the upcast pointer and skips size tracking, so only this constructor adds
  /// pressure, using the size read through the base handle.
  /// </summary>
  internal LayoutGroup(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGroup_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    if (cPtr != IntPtr.Zero)
    {
        if (calcMemSize)
        {
            if ((nativeSize = this.GetMemorySize()) > 0)
            {
                GC.AddMemoryPressure(nativeSize);
            }
        }
     }
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(LayoutGroup obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The derived handle is released before the base one, and nativeSize is zeroed so a repeat call
  /// removes no pressure.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutGroup(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);

      if (nativeSize > 0)
        {
            GC.RemoveMemoryPressure(nativeSize);
            nativeSize = 0;
        }
    }    
  }

  public override Matrix Transform
  {
      get
      {
          return this.GetTransform();
      }
  }

  private Matrix GetTransform() {
    // The native matrix wrapper is disposed after its six values are copied; the returned GDI+
    // Matrix belongs to the caller.
    using(DordeRo.Interop.Matrix m = new DordeRo.Interop.Matrix(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGroup_GetTransform(swigCPtr), true, true))
    {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return new Matrix(m.A(), m.B(), m.C(), m.D(), m.Tx(), m.Ty());
    }
  }

  public override SizeF Size
  {
      get
      {
          return this.GetSize();
      }
  }

  private SizeF GetSize() {
    using(DordeRo.Interop.SizeF s = new DordeRo.Interop.SizeF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGroup_GetSize(swigCPtr), true, true))
    {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return new SizeF(s.getX(), s.getY());
    }
  }

  public override int GetID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGroup_GetID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override IntPtr GetRef() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGroup_GetRef(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both enumerators walk the cached collection, so enumerating does not fetch the children again.
  /// </summary>
  IEnumerator<LayoutObject> IEnumerable<LayoutObject>.GetEnumerator()
  {
      return GetLayoutObjects().GetEnumerator();
  }

  System.Collections.IEnumerator IEnumerable.GetEnumerator()
  {
      return GetLayoutObjects().GetEnumerator();
  }

  public LayoutObject this[int index]
  {
      get
      {
          // Index checking is left to the collection.
          return GetLayoutObjects()[index];
      }
  }

  /// <summary>
  /// The collection is fetched once and kept, so later changes that replace the native child list
  /// are not picked up here. Setting owner gives the collection a reference back to this group.
  /// </summary>
  public LayoutObjectsCollection GetLayoutObjects()
  {
      if (childrenCollection == null)
      {
          childrenCollection = Native_GetLayoutObjects();
          childrenCollection.owner = this;
      }
      return childrenCollection;
  }

  private LayoutObjectsCollection Native_GetLayoutObjects() {
    // Created with ownership false, so disposing this wrapper does not delete the native child
    // list.
    LayoutObjectsCollection ret = new LayoutObjectsCollection(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGroup_GetLayoutObjects(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static LayoutGroup DynamicCast(LayoutObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGroup_DynamicCast(LayoutObject.getCPtr(value));
    // Null comes back when the native cast finds value is not a group, including a null value,
    // which reaches native code as a zero handle.
    LayoutGroup ret = (cPtr == IntPtr.Zero) ? null : new LayoutGroup(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Count {
    get {
      // Read from the native side each time rather than from the cached collection.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGroup_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}

#pragma warning restore 1591

} 
