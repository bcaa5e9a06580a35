/*
 * Event arguments backed by a native object that carries a ModelChangedEvent kind, Clear and
 * Rotation flags, and an optional raw custom-data pointer. Each public constructor creates the
 * native object and takes ownership, so Dispose or the finalizer deletes it. Unlike the
 * page-source wrappers, this class neither queries the native size nor adds GC pressure. Its
 * properties are read-only and ask native on every access. Equality is native, while the hash is a
 * constant.
 */
namespace DordeRo.Model.Pdf.Pages {

  using System;
  using System.Runtime.InteropServices;

  public class ModelChangedEventArgs : EventArgs, IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;

    /// <summary>
    /// This internal path only stores the pointer and the ownership flag. Unlike the page-source
    /// wrappers, it never queries the native size, so Dispose below has no pressure to remove.
    /// </summary>
    internal ModelChangedEventArgs(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ModelChangedEventArgs obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ModelChangedEventArgs() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The zero-handle check makes repeated calls harmless. The ownership flag is cleared before
    /// the delete so the delete runs at most once.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_ModelChangedEventArgs(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Each public constructor creates the native object first and then chains with ownership true.
    /// A stored native error surfaces only after the wrapper exists.
    /// </summary>
    public ModelChangedEventArgs() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_ModelChangedEventArgs__SWIG_0(), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The enum is passed as its int value, so the managed and native numbering must match.
    /// </summary>
    public ModelChangedEventArgs(ModelChangedEvent theEvent) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_ModelChangedEventArgs__SWIG_1((int)theEvent), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// customData travels as a raw pointer, and nothing in this class frees it. Whoever supplied it
    /// keeps responsibility for its lifetime.
    /// </summary>
    public ModelChangedEventArgs(ModelChangedEvent theEvent, IntPtr customData) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_ModelChangedEventArgs__SWIG_2((int)theEvent, customData), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    private IntPtr GetCustomData() {
      IntPtr result = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ModelChangedEventArgs_GetCustomData(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
     }

    public bool Equals(ModelChangedEventArgs other)
    {
      if (other == null)
        return false;
      else if ((object)this == (object)other)
        return true;
      else
        return this == other;
    }

    /// <summary>
    /// this == obj is a reference comparison because obj is typed as object. Only same-type objects
    /// reach the native comparison.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      else if (this == obj)
        return true;
      else if (obj.GetType() != this.GetType())
        return false;
      else
        return Equals((ModelChangedEventArgs)obj);
    }

    /// <summary>
    /// Every instance hashes to 0, which stays consistent with native equality. Hash-based
    /// collections therefore separate these objects only through Equals.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }

    /// <summary>
    /// Null handling happens on the managed side. Only two non-null wrappers reach the native
    /// IsEqual.
    /// </summary>
    public static bool operator==(ModelChangedEventArgs obj1, ModelChangedEventArgs obj2)
    {
      if (object.ReferenceEquals(obj1, null))
        return object.ReferenceEquals(obj2, null);
      else if (object.ReferenceEquals(obj2, null))
        return false;

      return obj1.IsEqual(obj2);
    }
    public static bool operator!=(ModelChangedEventArgs obj1, ModelChangedEventArgs obj2)
    {
      return !(obj1 == obj2);
    }

    private bool IsEqual(ModelChangedEventArgs value)
    {
      bool result = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ModelChangedEventArgs_IsEqual(swigCPtr, ModelChangedEventArgs.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    internal int GetNativeHashCode()
    {
      int result = (int) DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ModelChangedEventArgs_GetNativeHashCode(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    internal void OnMemorySizeChanged()
    {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ModelChangedEventArgs_OnMemorySizeChanged(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Read from native on each access; the managed side caches nothing.
    /// </summary>
    public bool Clear
    {
      get
      {
        bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ModelChangedEventArgs_Clear_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
      
    }

    public bool Rotation
    {
      get
      {
        bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ModelChangedEventArgs_Rotation_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
      
    }

    public ModelChangedEvent Event
    {
      get
      {
        // The native int is cast directly. A value with no named ModelChangedEvent member still
        // casts without error.
        ModelChangedEvent ret = (ModelChangedEvent)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_ModelChangedEventArgs_Event_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
      
    }

  }

}
