/*
 * Represents a rectangular area selected on one page, held as a native object. The constructor
 * converts a System.Drawing rectangle into a temporary interop rectangle, creates the native
 * selection from it, and disposes the temporary. Area converts the native rectangle back the same
 * way. Page returns a holder built with ownership false. Lifetime, GC memory pressure, equality
 * and hashing follow the same native-backed pattern as the other wrappers.
 */
namespace DordeRo.Model.Pdf.Pages {

  using System;
  using System.Runtime.InteropServices;

  public class PageSelection : IEquatable<PageSelection>, IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;
    private int nativeSize;
    private int hashCode;

    /// <summary>
    /// No native size query is made for a zero pointer or when calcMemSize is false. A size of 0 or
    /// less adds no GC pressure.
    /// </summary>
    internal PageSelection(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
      if (IntPtr.Zero != cPtr) {
        if (calcMemSize) {
          int size = GetMemorySize();
          if (size > 0) {
            nativeSize = size;
            GC.AddMemoryPressure(nativeSize);
          }
        }
      }
    }

    internal static HandleRef getCPtr(PageSelection obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~PageSelection() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock plus the zero-handle check let Dispose and the finalizer race without a double
    /// delete.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_PageSelection(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        if (nativeSize > 0) {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        }
      }
    }

    /// <summary>
    /// The interop rectangle takes edges, not a size. For example, X=10, Y=20, Width=30, Height=40
    /// becomes Left 10, Top 20, Right 40, Bottom 60.
    /// </summary>
    private static IntPtr SwigConstructPageSelection(IPageHolder page, System.Drawing.RectangleF area) {
      DordeRo.Interop.RectangleF tempArea = new DordeRo.Interop.RectangleF(area.Left, area.Top, area.Right, area.Bottom);
      try {
        return DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_PageSelection(IPageHolder.getCPtr(page), DordeRo.Interop.RectangleF.getCPtr(tempArea));
      } finally {
        // The temporary is released even when the native constructor call throws.
        tempArea.Dispose();
      }
    }

    /// <summary>
    /// The native object is created before chaining, and the new wrapper owns it.
    /// </summary>
    public PageSelection(IPageHolder page, System.Drawing.RectangleF area) : this(SwigConstructPageSelection(page, area), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public System.Drawing.RectangleF Area {
      get {
        return GetArea();
      }
    }

    private System.Drawing.RectangleF GetArea() {
      DordeRo.Interop.RectangleF tmp = new DordeRo.Interop.RectangleF(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PageSelection_GetArea(swigCPtr), true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      // FromLTRB turns the edges back into a size. For example, edges 10, 20, 40, 60 give X=10,
      // Y=20, Width=30, Height=40, matching what the constructor sent.
      System.Drawing.RectangleF ret = System.Drawing.RectangleF.FromLTRB((float)tmp.getLeft(), (float)tmp.getTop(), (float)tmp.getRight(), (float)tmp.getBottom());
      // The temporary was created with ownership true, and its native rectangle is released here
      // once the values are copied.
      tmp.Dispose();
      return ret;
    }

    public IPageHolder Page {
      get {
        return GetPage();
      }
    }

    private IPageHolder GetPage() {
      // Ownership false is passed, so this selection's Page wrapper is not set up to delete the
      // native page.
      IPageHolder ret = DordeRoNativePINVOKE.makeIPageHolder(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PageSelection_GetPage(swigCPtr), false);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool Equals(PageSelection other)
    {
      if (other == null)
        return false;
      else if ((object)this == (object)other)
        return true;
      else
        return this == other;
    }

    /// <summary>
    /// The reference check comes first because obj is typed as object. The native comparison is
    /// used only for same-type objects.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      else if (this == obj)
        return true;
      else if (obj.GetType() != GetType())
        return false;
      else
        return Equals((PageSelection)obj);
    }

    /// <summary>
    /// Caching works only for non-zero native hashes. A hash of 0 triggers a native call on every
    /// request.
    /// </summary>
    public override int GetHashCode()
    {
      if (hashCode == 0)
        hashCode = GetNativeHashCode();
      return hashCode;
    }

    /// <summary>
    /// Nulls are settled on the managed side. Two non-null selections are compared natively, not by
    /// reference.
    /// </summary>
    public static bool operator==(PageSelection obj1, PageSelection obj2)
    {
      if (object.ReferenceEquals(obj1, null))
        return object.ReferenceEquals(obj2, null);
      else if (object.ReferenceEquals(obj2, null))
        return false;

      return obj1.IsEqual(obj2);
    }
    public static bool operator!=(PageSelection obj1, PageSelection obj2)
    {
      return !(obj1 == obj2);
    }

    private bool IsEqual(PageSelection value)
    {
      bool result = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PageSelection_IsEqual(swigCPtr, PageSelection.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    internal int GetNativeHashCode()
    {
      int result = (int) DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PageSelection_GetNativeHashCode(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    internal int GetMemorySize()
    {
      int result = (int) DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PageSelection_GetMemorySize(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    internal void OnMemorySizeChanged()
    {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PageSelection_OnMemorySizeChanged(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
