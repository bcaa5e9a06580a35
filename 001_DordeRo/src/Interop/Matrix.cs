/*
 * Wraps a native 2D matrix object in a disposable managed class. Every public member passes the
 * held handle to a DordeRoNativePINVOKE entry point, then rethrows any exception the native side
 * left pending. The System.Drawing overloads of Concat and Transform copy their argument into a
 * short-lived native wrapper, make the call, and copy the result back into a System.Drawing value,
 * so no native handle leaves those calls. Construction adds the native object's reported memory
 * size as GC pressure. Dispose or the finalizer deletes the native object when this wrapper owns
 * it and removes that pressure again.
 */
namespace DordeRo.Interop {

using System;
using System.Runtime.InteropServices;

public class Matrix : IDisposable {
  /// <summary>
  /// Handle to the native matrix; after disposal it is a zero handle, so any later native call
  /// receives a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on disposal; it is cleared before the
  /// delete, so a second Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Bytes registered with GC.AddMemoryPressure, or 0 when nothing was added, so Dispose removes
  /// only what the constructor added.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// Takes an existing native pointer, and with cMemoryOwn true Dispose later deletes it. A zero
  /// pointer, calcMemSize false, or a reported size of 0 or less means no GC pressure is added here
  /// and Dispose removes none.
  /// </summary>
  internal Matrix(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0) {
	      GC.AddMemoryPressure(nativeSize);
	    }
      }
    }
  }

  internal static HandleRef getCPtr(Matrix obj) {
    // A null wrapper maps to a zero handle, which the native call receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Matrix() {
    // Runs the same release steps as Dispose for a wrapper that was never disposed.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The release has already happened, so the finalizer no longer needs to run.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes release, so two concurrent calls cannot both see the handle set and
    // delete it twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_Matrix(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned, so a repeated Dispose skips this whole
        // block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Resetting nativeSize to 0 keeps each AddMemoryPressure matched by exactly one
      // RemoveMemoryPressure, even when Dispose runs again.
      if (nativeSize > 0) {
		GC.RemoveMemoryPressure(nativeSize);
		nativeSize = 0;
      }
    }
  }

  public Matrix() : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Matrix__SWIG_0(), true) {
    // Checked after the native constructor and the wrapper setup, so a native failure surfaces as
    // a managed exception before the object is used.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a native matrix from six components, in the same order that Concat and ConcatRight read
  /// from the six Elements values.
  /// </summary>
  public Matrix(double A, double B, double C, double D, double Tx, double Ty) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_Matrix__SWIG_1(A, B, C, D, Tx, Ty), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The component comes back as float, so a value passed to the double constructor is read back at
  /// float precision; B, C, D, Tx and Ty read the same way.
  /// </summary>
  public float A() {
    float ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_A(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float B() {
    float ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_B(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float C() {
    float ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_C(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float D() {
    float ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_D(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float Tx() {
    float ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_Tx(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float Ty() {
    float ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_Ty(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a temporary native matrix from the GDI+ matrix's Elements (m11, m12, m21, m22, dx, dy)
  /// and passes its handle to the native concatenation with this matrix. The using block disposes
  /// the temporary even when the pending-exception check throws.
  /// </summary>
  public void Concat(System.Drawing.Drawing2D.Matrix mtx) {
    using (var _mtx = new Matrix(mtx.Elements[0], mtx.Elements[1], mtx.Elements[2], mtx.Elements[3], mtx.Elements[4], mtx.Elements[5])) {
      DordeRoNativePINVOKE.DordeRo_Interop_Matrix_Concat(swigCPtr, Matrix.getCPtr(_mtx));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Same temporary-copy steps as Concat; only the native entry point differs.
  /// </summary>
  public void ConcatRight(System.Drawing.Drawing2D.Matrix mtx) {
    using (var _mtx = new Matrix(mtx.Elements[0], mtx.Elements[1], mtx.Elements[2], mtx.Elements[3], mtx.Elements[4], mtx.Elements[5])) {
      DordeRoNativePINVOKE.DordeRo_Interop_Matrix_ConcatRight(swigCPtr, Matrix.getCPtr(_mtx));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Hands a single value to the native side, while the overload below takes one value for each of
  /// A to D.
  /// </summary>
  public void Multi(double scale) {
    DordeRoNativePINVOKE.DordeRo_Interop_Matrix_Multi__SWIG_0(swigCPtr, scale);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Multi(double scaleA, double scaleB, double scaleC, double scaleD) {
    DordeRoNativePINVOKE.DordeRo_Interop_Matrix_Multi__SWIG_1(swigCPtr, scaleA, scaleB, scaleC, scaleD);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Invert() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_Invert(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOrthoBasis() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_IsOrthoBasis(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsFlipped() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_IsFlipped(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsFlippedHor() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_IsFlippedHor(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsFlippedVert() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_IsFlippedVert(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsIdentity() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_IsIdentity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetXScale() {
    double ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_GetXScale(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetYScale() {
    double ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_GetYScale(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetSkew() {
    double ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_GetSkew(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetXRotation() {
    double ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_GetXRotation(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetYRotation() {
    double ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_GetYRotation(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call wraps a freshly returned native pointer in a new FloatsArray, passing true as the
  /// second argument, as the wrappers in these files do when they take ownership of a returned
  /// pointer.
  /// </summary>
  public FloatsArray GetValues() {
    FloatsArray ret = new FloatsArray(DordeRoNativePINVOKE.DordeRo_Interop_Matrix_GetValues(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies the size into a temporary native Size and transforms it, then copies the returned
  /// coordinates into a new System.Drawing.Size. Both using blocks free their native objects, also
  /// when the pending exception is thrown.
  /// </summary>
  public System.Drawing.Size Transform(System.Drawing.Size pt) {
    using (var _pt = new Size(pt.Width, pt.Height)) {
      // The result wrapper owns the returned native object, so leaving the using block deletes it
      // after its coordinates have been copied out.
      using (var TmpResult = new Size(DordeRoNativePINVOKE.DordeRo_Interop_Matrix_Transform__SWIG_0(swigCPtr, Size.getCPtr(_pt)), true)) {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return new System.Drawing.Size(TmpResult.getX(), TmpResult.getY());
      }
    }
  }

  /// <summary>
  /// Same copy-in, transform, copy-out steps as the Size overload, with float coordinates.
  /// </summary>
  public System.Drawing.SizeF Transform(System.Drawing.SizeF pt) {
    using (var _pt = new SizeF(pt.Width, pt.Height)) {
      using (var TmpResult = new SizeF(DordeRoNativePINVOKE.DordeRo_Interop_Matrix_Transform__SWIG_1(swigCPtr, SizeF.getCPtr(_pt)), true)) {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return new System.Drawing.SizeF(TmpResult.getX(), TmpResult.getY());
      }
    }
  }

  /// <summary>
  /// Same steps as the Size overload, with X and Y in place of Width and Height.
  /// </summary>
  public System.Drawing.Point Transform(System.Drawing.Point pt) {
    using (var _pt = new Point(pt.X, pt.Y)) {
      using (var TmpResult = new Point(DordeRoNativePINVOKE.DordeRo_Interop_Matrix_Transform__SWIG_2(swigCPtr, Point.getCPtr(_pt)), true)) {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return new System.Drawing.Point(TmpResult.getX(), TmpResult.getY());
      }
    }
  }

  public System.Drawing.PointF Transform(System.Drawing.PointF pt) {
    using (var _pt = new PointF(pt.X, pt.Y)) {
      using (var TmpResult = new PointF(DordeRoNativePINVOKE.DordeRo_Interop_Matrix_Transform__SWIG_3(swigCPtr, PointF.getCPtr(_pt)), true)) {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return new System.Drawing.PointF(TmpResult.getX(), TmpResult.getY());
      }
    }
  }

  /// <summary>
  /// The rectangle reaches the native side as its four edges, not as position and size, and
  /// FromLTRB rebuilds it. For example, returned edges 10, 20, 110, 70 become X 10, Y 20, Width
  /// 100, Height 50.
  /// </summary>
  public System.Drawing.Rectangle Transform(System.Drawing.Rectangle rc) {
    using (var _rc = new Rectangle(rc.Left, rc.Top, rc.Right, rc.Bottom)) {
      using (var TmpResult = new Rectangle(DordeRoNativePINVOKE.DordeRo_Interop_Matrix_Transform__SWIG_4(swigCPtr, Rectangle.getCPtr(_rc)), true)) {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return System.Drawing.Rectangle.FromLTRB(TmpResult.getLeft(), TmpResult.getTop(), TmpResult.getRight(), TmpResult.getBottom());
      }
    }
  }

  public System.Drawing.RectangleF Transform(System.Drawing.RectangleF rc) {
    using (var _rc = new RectangleF(rc.Left, rc.Top, rc.Right, rc.Bottom)) {
      using (var TmpResult = new RectangleF(DordeRoNativePINVOKE.DordeRo_Interop_Matrix_Transform__SWIG_5(swigCPtr, RectangleF.getCPtr(_rc)), true)) {
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        // The explicit float casts convert the native getters' results before FromLTRB derives
        // width and height from the edges.
        return System.Drawing.RectangleF.FromLTRB((float)TmpResult.getLeft(), (float)TmpResult.getTop(), (float)TmpResult.getRight(), (float)TmpResult.getBottom());
      }
    }
  }

  /// <summary>
  /// The internal constructor calls this once to size the GC pressure and keeps the result in
  /// nativeSize.
  /// </summary>
  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Interop_Matrix_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only notifies the native object; nativeSize and the GC pressure added at construction stay as
  /// they were.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Interop_Matrix_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
