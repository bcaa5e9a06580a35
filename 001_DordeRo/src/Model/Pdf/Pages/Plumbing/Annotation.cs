/*
 * Wraps one native annotation behind a handle and exposes its state read-only. Each accessor
 * passes the handle to a DordeRoNativePINVOKE entry point and then raises any SWIGPendingException
 * the native side left, so a native error becomes a managed exception right after the call. Values
 * held in native helper types (colour, rectangle, date) are copied into System.Drawing or System
 * types, and the helpers are then disposed. Disposal deletes the native object only when this
 * wrapper owns it, and it removes the GC memory pressure added at construction; equality and
 * hashing are decided natively.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {
	using System;
	using System.Runtime.InteropServices;

	public class Annotation : System.IEquatable<Annotation>, IDisposable {
		/// <summary>
		/// Handle to the native annotation. Disposal resets it to a zero handle, after which native
		/// calls receive a null pointer.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True only when this wrapper must delete the native object. It is cleared before the
		/// delete, so a repeated Dispose never deletes twice.
		/// </summary>
		private bool swigCMemOwnBase;
    /// <summary>
    /// Bytes reported to the GC with AddMemoryPressure. Zero means nothing was reported or the
    /// amount has already been removed.
    /// </summary>
    private int nativeSize;
    /// <summary>
    /// Cached native hash; zero means it has not been fetched yet.
    /// </summary>
    private int hashCode;

		internal Annotation(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
			swigCMemOwnBase = cMemoryOwn;
			// Must be assigned before GetMemorySize runs, because that call reads this handle.
			swigCPtr = new HandleRef(this, cPtr);
      // Pressure is added only for a non-null pointer, when calcMemSize is set and the native size
      // is positive. For example, a reported size of 4096 adds 4096 bytes, which Dispose later
      // removes.
      if (IntPtr.Zero != cPtr && calcMemSize) {
        if ((nativeSize = GetMemorySize()) > 0)
          System.GC.AddMemoryPressure(nativeSize);
      }
		}

		internal static HandleRef getCPtr(Annotation obj) {
			// A null wrapper maps to a zero handle, so native calls get a null pointer instead of
			// a NullReferenceException.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// Finalizer path: disposing is false but the same cleanup runs, so an owned annotation
		/// that was never disposed is still deleted here.
		/// </summary>
		~Annotation() {
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			// The lock serialises an explicit Dispose with the finalizer, so the delete and the
			// pressure removal each happen at most once.
			lock (this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwnBase) {
						swigCMemOwnBase = false;
						DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_Annotation(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
        // Runs even when the handle was already zero, keeping AddMemoryPressure and
        // RemoveMemoryPressure balanced. nativeSize is zeroed so a second call removes nothing.
        if (nativeSize > 0) {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        }
			}
		}

		public bool IsActive() {
			bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_IsActive(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public IPageHolder IPageHolder
		{
			get { return GetIPageHolder();}
		}
		private IPageHolder GetIPageHolder() {
			// The page holder wrapper is made with ownership false, so disposing it never deletes
			// the native page holder.
			IPageHolder ret = DordeRoNativePINVOKE.makeIPageHolder(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_GetIPageHolder(swigCPtr), false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

    public System.Drawing.Color Color
    {
      get { return GetColor(); }
    }

    private System.Drawing.Color GetColor()
    {
      // The native colour is wrapped as owned and is disposed once its four channels have been
      // read.
      DordeRo.Interop.Color color = new DordeRo.Interop.Color(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_GetColor(swigCPtr), true, true);if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      // Channels are passed in alpha, red, green, blue order, as FromArgb(int, int, int, int)
      // expects.
      var ct = System.Drawing.Color.FromArgb(color.getAlpha(), color.getRed(), color.getGreen(), color.getBlue());
      color.Dispose();
      return ct;
    }

    public void Draw(System.IntPtr hdc, System.Drawing.RectangleF screenRectangle) {
      // The rectangle is passed as left, top, right, bottom, not as width and height: X 10, Y 20,
      // W 100, H 50 becomes 10, 20, 110, 70.
      DordeRo.Interop.RectangleF screenRectangle_ = new DordeRo.Interop.RectangleF(screenRectangle.Left, screenRectangle.Top, screenRectangle.Right, screenRectangle.Bottom);
      try {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_Draw(swigCPtr, hdc, DordeRo.Interop.RectangleF.getCPtr(screenRectangle_));
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      } finally {
        screenRectangle_.Dispose();
      }
    }

		public System.Drawing.RectangleF GetCanvasRectangle(System.Drawing.RectangleF pageCanvasRectangle)
    {
      DordeRo.Interop.RectangleF pageCanvasRectangle_ = new DordeRo.Interop.RectangleF(pageCanvasRectangle.Left, pageCanvasRectangle.Top, pageCanvasRectangle.Right, pageCanvasRectangle.Bottom);
      try {
        DordeRo.Interop.RectangleF ret = new DordeRo.Interop.RectangleF(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_GetCanvasRectangle(swigCPtr, DordeRo.Interop.RectangleF.getCPtr(pageCanvasRectangle_)), true, true);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        // The owned native result is converted back with FromLTRB: left 10, top 20, right 110,
        // bottom 70 give width 100 and height 50.
        var result = System.Drawing.RectangleF.FromLTRB((float)ret.getLeft(), (float)ret.getTop(), (float)ret.getRight(), (float)ret.getBottom());
        ret.Dispose();
        return result;
      } finally {
        pageCanvasRectangle_.Dispose();
      }
    }

	  public string Text
	  {
			get	{ return GetText(); }
	  }
	  private string GetText() {
	    // A pending exception already set before this call is raised first. A new one from the
	    // text call is raised after it.
	    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_GetText(swigCPtr);
	    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	  }

    public DateTime ModificationDate
    {
      get { return GetModificationDate(); }
    }

    private DateTime GetModificationDate()
    {
      DordeRo.Interop.DateTime dtet = new DordeRo.Interop.DateTime(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_GetModificationDate(swigCPtr), true, true);if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      // Only Local or Unspecified kinds are produced, never Utc. The DateTime constructor throws
      // ArgumentOutOfRangeException if a native component is out of range, such as month 0.
      var result = new DateTime(dtet.getYear(), dtet.getMonth(), dtet.getDay(), dtet.getHour(), dtet.getMinute(), dtet.getSecond(),
        dtet.isLocalTime() ? DateTimeKind.Local : DateTimeKind.Unspecified);
      dtet.Dispose();
      return result;
    }

	  public override string ToString() {
	    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_ToString(swigCPtr);
	    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	  }

		internal AnnotationType GetObjectType()
		{
		  int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_GetObjectType(swigCPtr);
		  if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
		    throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		  // The native integer is cast unchecked, so a value that names no AnnotationType member
		  // still becomes an enum value without error.
		  return (AnnotationType) ret;
		}

    #region Equals, ==, !=

    public bool Equals(Annotation other)
    {
      // After the null and same-reference shortcuts, the result comes from operator ==, which
      // means the native IsEqual. Two wrappers over equal native annotations therefore compare
      // equal.
      if (ReferenceEquals(other, null))
        return false;
      if (ReferenceEquals(this, other))
        return true;

      return (this == other);
    }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (ReferenceEquals(this, obj))
        return true;
      // The types must match exactly, so a derived wrapper never equals a plain Annotation here,
      // even when the native objects are equal.
      if (obj.GetType() != GetType())
        return false;

      return Equals((Annotation) obj);
    }

    public override int GetHashCode()
    {
      // A native hash of zero cannot be told apart from "not fetched", so in that case it is
      // requested from native code on every call.
      if (hashCode == 0) hashCode = GetNativeHashCode();
      return hashCode;
    }

    public static bool operator ==(Annotation obj1, Annotation obj2)
    {
      // Two nulls are equal and null versus non-null is not; only two non-null wrappers reach the
      // native comparison.
      if (ReferenceEquals(obj1, null))
        return ReferenceEquals(obj2, null);
      if (ReferenceEquals(obj2, null))
        return false;

      return obj1.IsEqual(obj2);
    }

    public static bool operator !=(Annotation obj1, Annotation obj2)
    {
      return !(obj1 == obj2);
    }

    private bool IsEqual(Annotation value)
    {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_IsEqual(swigCPtr, Annotation.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    internal int GetNativeHashCode()
    {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_GetNativeHashCode(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    #endregion

    internal int GetMemorySize()
    {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_GetMemorySize(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    internal void OnMemorySizeChanged()
    {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_OnMemorySizeChanged(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public double LineWidth
    {
      get
      {
        double ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_LineWidth_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public BorderStyle BorderStyle
    {
      get
      {
        int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_Annotation_BorderStyle_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        // As in GetObjectType, the native int is cast without checking that it names a BorderStyle
        // member.
        return (BorderStyle) ret;
      }
    }

  }

}
