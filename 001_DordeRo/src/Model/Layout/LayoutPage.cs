/*
 * Wraps a native layout page as a LayoutObject whose children can be enumerated and indexed. The
 * page keeps its own handle and ownership flag beside those of the base class. It adds GC memory
 * pressure equal to the native size reported at construction and removes it again in Dispose.
 * Child access goes through one cached LayoutObjectsCollection that does not own its native list
 * and refers back to the page through its owner field. Transform and Size copy native values into
 * System.Drawing types.
 */
namespace DordeRo.Model.Layout {

using System;
using System.Runtime.InteropServices;

public class LayoutPage : LayoutObject
    , System.Collections.Generic.IEnumerable<LayoutObject>
{
    private HandleRef swigCPtr;
    /// <summary>
    /// Ownership of the page's own native object, tracked separately from whatever ownership the
    /// base class keeps for the upcast pointer.
    /// </summary>
    private bool swigCMemOwnDerived;
    /// <summary>
    /// Amount added to GC memory pressure, kept so that Dispose can remove exactly that amount.
    /// </summary>
    private int nativeSize = 0;
    /// <summary>
    /// Cached child list, filled on the first call to GetLayoutObjects.
    /// </summary>
    private LayoutObjectsCollection childrenCollection = null;



    /// <summary>
    /// The base class receives the upcast pointer, while this class keeps the original pointer for
    /// page-specific calls. When calcMemSize is false, or GetMemorySize returns zero or less, no
    /// memory pressure is added.
    /// </summary>
    internal LayoutPage(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true)
      : base(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutPage_SWIGSmartPtrUpcast(cPtr), true, false) {
        swigCMemOwnDerived = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);

        if (IntPtr.Zero != cPtr)
        {
            if (calcMemSize)
            {
                if ((nativeSize = GetMemorySize()) > 0)
                {
                     System.GC.AddMemoryPressure(nativeSize);
                }
            }


        }
   
      }

   



    internal static HandleRef getCPtr(LayoutPage obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }



    /// <summary>
    /// Deletes the page first if it is owned, then lets the base class release its part. Resetting
    /// nativeSize to zero afterwards ensures the memory pressure is removed only once.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        lock (this)
        {
            if (swigCPtr.Handle != IntPtr.Zero)
            {
                if (swigCMemOwnDerived) {
                    swigCMemOwnDerived = false;
                    DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutPage(swigCPtr);
                }
                 swigCPtr = new HandleRef(null, IntPtr.Zero);
            }

  
            base.Dispose(disposing);

            if (nativeSize > 0)
            {
                System.GC.RemoveMemoryPressure(nativeSize);
                nativeSize = 0;
            }
        }
   
 
    }



  public override System.Drawing.Drawing2D.Matrix Transform {
    get {
        return this.GetTransform();
    }
  }

    /// <summary>
    /// The native matrix is disposed by the using block after its six components have been copied
    /// into a managed Matrix. The caller receives a new Matrix on every access.
    /// </summary>
    private System.Drawing.Drawing2D.Matrix GetTransform()
    {
        using (DordeRo.Interop.Matrix native = new DordeRo.Interop.Matrix(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutPage_GetTransform(swigCPtr), true, true))
        {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();

            System.Drawing.Drawing2D.Matrix mtx = new System.Drawing.Drawing2D.Matrix(native.A(), native.B(), native.C(), native.D(), native.Tx(), native.Ty());
            return mtx;
        }
    }


  public override System.Drawing.SizeF Size {
    get {
        return this.GetSize();
    }
  }

    /// <summary>
    /// Copies the native getX and getY values into width and height, then disposes the native
    /// SizeF.
    /// </summary>
    private System.Drawing.SizeF GetSize()
    {
        using (DordeRo.Interop.SizeF native = new DordeRo.Interop.SizeF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutPage_GetSize(swigCPtr), true, true))
        {
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
                throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();

            System.Drawing.SizeF mtx = new System.Drawing.SizeF(native.getX(), native.getY());
            return mtx;
        }
    }

    public override int GetID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutPage_GetID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override IntPtr GetRef() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutPage_GetRef(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetPageNumber() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutPage_GetPageNumber(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Both enumerators come from the cached collection, so enumerating the page walks the same
    /// wrapper that the indexer uses.
    /// </summary>
    System.Collections.Generic.IEnumerator<LayoutObject> System.Collections.Generic.IEnumerable<LayoutObject>.GetEnumerator()
    {
        return this.GetLayoutObjects().GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return this.GetLayoutObjects().GetEnumerator();
    }

    //Expose indexed access for ease of use
    public LayoutObject this[int index]
   {
      get
      {
         return this.GetLayoutObjects()[index];
      }
   }

    /// <summary>
    /// The first call fetches the native list without taking ownership and sets owner to this page.
    /// That keeps the page reachable while the collection is in use; later calls return the same
    /// instance.
    /// </summary>
    public LayoutObjectsCollection GetLayoutObjects()
    {
        if (childrenCollection == null)
        {
            childrenCollection = this.Native_GetLayoutObjects();
            childrenCollection.owner = this;
        }

        return childrenCollection;
    }

    private LayoutObjectsCollection Native_GetLayoutObjects()
    {
        LayoutObjectsCollection ret = new LayoutObjectsCollection(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutPage_GetLayoutObjects(swigCPtr), false);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }

    public bool LoadLayoutObjects() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutPage_LoadLayoutObjects(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool UnloadLayoutObjects() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutPage_UnloadLayoutObjects(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the found object with ownership false, so disposing the result does not delete the
  /// native object.
  /// </summary>
  public LayoutObject FindLayoutObject(int val) {
    LayoutObject ret = DordeRoNativePINVOKE.makeLayoutObject(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutPage_FindLayoutObject(swigCPtr, val), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Returns null when the native cast yields a zero pointer. Otherwise it returns a new page
    /// that owns its pointer and adds memory pressure.
    /// </summary>
    internal static LayoutPage DynamicCast(LayoutObject value) { 
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutPage_DynamicCast(LayoutObject.getCPtr(value));
    LayoutPage ret = (cPtr == IntPtr.Zero) ? null : new LayoutPage(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read directly from the native page on each access, separately from the cached collection's
  /// Count.
  /// </summary>
  public int Count { 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutPage_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}
}
