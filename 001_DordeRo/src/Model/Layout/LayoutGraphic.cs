/*
 * Wraps a native graphic layout object as a LayoutObject that holds two handles. The base keeps
 * the upcast pointer, and this class keeps the derived pointer used for the transform, size, ID
 * and reference calls. Dispose releases the derived handle first, then the base handle, then the
 * memory pressure added at construction.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DordeRo.Model.Layout
{
#pragma warning disable 1591

public class LayoutGraphic : LayoutObject {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// The base is built owning the upcast pointer but with size tracking off, so pressure is added
  /// once, here, from the size GetMemorySize reads through the base handle. A zero pointer, or a
  /// size of zero or less, adds none.
  /// </summary>
  internal LayoutGraphic(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGraphic_SWIGSmartPtrUpcast(cPtr), true, false) {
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

  internal static System.Runtime.InteropServices.HandleRef getCPtr(LayoutGraphic obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The base Dispose takes the same lock, which one thread can re-enter. Clearing the owned flag
  /// and the handle makes a repeat call skip the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {

      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutGraphic(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
     
        if (nativeSize > 0)
        {
            GC.RemoveMemoryPressure(nativeSize);
            // Zeroing the size keeps a second Dispose from removing the pressure twice.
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
    // The native matrix is owned by its wrapper and freed when the using block ends, after its six
    // components are copied. The caller gets a separate GDI+ Matrix to dispose.
    using(DordeRo.Interop.Matrix m = new DordeRo.Interop.Matrix(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGraphic_GetTransform(swigCPtr), true, true))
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
    using(DordeRo.Interop.SizeF s = new DordeRo.Interop.SizeF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGraphic_GetSize(swigCPtr), true, true))
    {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return new SizeF(s.getX(), s.getY());
    }
  }

  public override int GetID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGraphic_GetID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override IntPtr GetRef() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGraphic_GetRef(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static LayoutGraphic DynamicCast(LayoutObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutGraphic_DynamicCast(LayoutObject.getCPtr(value));
    // A zero pointer from the native cast yields null, which happens when value is not a graphic
    // or is null. Otherwise the new wrapper owns the pointer and tracks its size.
    LayoutGraphic ret = (cPtr == IntPtr.Zero) ? null : new LayoutGraphic(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

#pragma warning restore 1591
}
