/*
 * Base wrapper for native layout objects. It owns a handle to the native object, registers that
 * object's size as GC memory pressure, and frees both through the Dispose pattern or the
 * finalizer. Its queries turn native transforms, sizes and bounds into System.Drawing types.
 * Equality and hashing defer to the native side, so two wrappers around equal native objects
 * compare equal. Derived wrappers pass an upcast pointer and switch off size tracking here, so
 * pressure is counted once per object.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DordeRo.Model.Layout
{
#pragma warning disable 1591

public class LayoutObject : IEquatable<LayoutObject>, IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  private int nativeSize;
  private int hashCode;

  /// <summary>
  /// With calcMemSize false, nativeSize stays zero and Dispose removes no pressure from this level.
  /// </summary>
  internal LayoutObject(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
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

  /// <summary>
  /// A null object maps to a zero handle, which is what native calls receive for a null argument.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(LayoutObject obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, and Dispose() passes true and suppresses the finalizer, so the
  /// native object is freed at most once by either path.
  /// </summary>
  ~LayoutObject() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, the owned flag is cleared before the native delete and the handle is zeroed
  /// after it, so repeat calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutObject(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      
      if (nativeSize > 0)
        {
            GC.RemoveMemoryPressure(nativeSize);
            nativeSize = 0;
        }
    }
  }
 
  public virtual Matrix Transform
  {
      get
      {
          return this.GetTransform();
      }
  }

  private Matrix GetTransform() {
    using(DordeRo.Interop.Matrix m = new DordeRo.Interop.Matrix(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObject_GetTransform(swigCPtr), true, true))
    {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return new Matrix(m.A(), m.B(), m.C(), m.D(), m.Tx(), m.Ty());
    }
  }

  public virtual SizeF Size
  {
      get
      {
          return this.GetSize();
      }
  }

  private SizeF GetSize() {
    using(DordeRo.Interop.SizeF s = new DordeRo.Interop.SizeF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObject_GetSize(swigCPtr), true, true))
    {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return new SizeF(s.getX(), s.getY());
    }
  }

  public virtual int GetID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObject_GetID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IntPtr GetRef() {
    IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObject_GetRef(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual RectangleF Bounds
  {
      get
      {
          return this.GetBounds();
      }
  }

  private RectangleF GetBounds()
  {
      using (DordeRo.Interop.RectangleF rectangleF = new DordeRo.Interop.RectangleF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObject_GetBounds(swigCPtr), true, true))
      {
          if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
          // Native edges become a GDI+ rectangle: left 10, top 20, right 110, bottom 70 gives
          // width 100 and height 50.
          return RectangleF.FromLTRB((float)rectangleF.getLeft(), (float)rectangleF.getTop(), (float)rectangleF.getRight(), (float)rectangleF.getBottom());
      }
  }

  public virtual int GetPageNumber() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObject_GetPageNumber(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LayoutObjectType GetObjectType() {
    // The native integer is cast straight to the enum without a range check.
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObject_GetObjectType(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return (LayoutObjectType)ret;
  }

  public bool Equals(LayoutObject other) {
    if ((object)other == null)
        return false;
    if ((object)this == (object)other)
        return true;
    // Reference identity gives a fast true; otherwise operator == asks the native side.
    return this == other;
  }

  public override bool Equals(Object obj) {
    if (obj == null)
        return false;
    if ((object)this == obj)
        return true;
    // Runtime types must match exactly, so a base wrapper and a derived wrapper never compare
    // equal through this overload.
    if (obj.GetType() != this.GetType())
        return false;
    return Equals((LayoutObject)obj);
  }

  public override int GetHashCode() 
  {
    // Zero marks the cached hash as not yet computed, so an object whose native hash is zero asks
    // the native side on every call.
    if(this.hashCode == 0)
      this.hashCode = this.GetNativeHashCode();
    return hashCode;
  }

  public static bool operator ==(LayoutObject obj1, LayoutObject obj2)
  {
      // Two nulls are equal, and one null is unequal. Only two non-null operands reach the native
      // comparison.
      if ((object)obj1 == null)
          return (object)obj2 == null;
      if ((object)obj2 == null)
          return false;
      return obj1.IsEqual(obj2);
  }

  public static bool operator !=(LayoutObject obj1, LayoutObject obj2)
  {
      return !(obj1 == obj2);
  }

  private bool IsEqual(LayoutObject value)
  {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObject_IsEqual(swigCPtr, LayoutObject.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObject_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize() {
    // Read in constructors to size the GC memory pressure; a result of zero or less adds none.
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObject_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObject_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }
}

#pragma warning restore 1591
}
