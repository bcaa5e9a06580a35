/*
 * Wraps a native image layout object as a LayoutObject. The image pointer is kept here and the
 * upcast pointer is kept in the base. Transform, size, ID and reference queries go through the
 * image pointer, while bounds, page number and equality use the base implementation. Each native
 * call is followed by a pending-exception check that rethrows native errors as managed exceptions.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DordeRo.Model.Layout
{
#pragma warning disable 1591

public class LayoutImage : LayoutObject  {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;

  /// <summary>
  /// Memory pressure is added only here, since the base is told not to track size. Nothing is added
  /// for a zero pointer or a non-positive size.
  /// </summary>
  internal LayoutImage(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutImage_SWIGSmartPtrUpcast(cPtr), true, false) {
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

  internal static System.Runtime.InteropServices.HandleRef getCPtr(LayoutImage obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Order matters: the image handle is freed, then the base handle, then the pressure. Resetting
  /// the owned flag, handle and size makes extra calls harmless.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutImage(swigCPtr);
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
    // The owned native matrix is freed by the using block once copied; the caller must dispose the
    // returned Matrix.
    using(DordeRo.Interop.Matrix m = new DordeRo.Interop.Matrix(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutImage_GetTransform(swigCPtr), true, true))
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
    // Same copy-then-free pattern for the native size, giving a plain SizeF value.
    using(DordeRo.Interop.SizeF s = new DordeRo.Interop.SizeF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutImage_GetSize(swigCPtr), true, true))
    {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return new SizeF(s.getX(), s.getY());
    }
  }

  public override int GetID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutImage_GetID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override IntPtr GetRef() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutImage_GetRef(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal static LayoutImage DynamicCast(LayoutObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutImage_DynamicCast(LayoutObject.getCPtr(value));
    // Returns null when the native cast reports value is not an image. Otherwise the wrapper owns
    // the pointer.
    LayoutImage ret = (cPtr == IntPtr.Zero) ? null : new LayoutImage(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

#pragma warning restore 1591
}
