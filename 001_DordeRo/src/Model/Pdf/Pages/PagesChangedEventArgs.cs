/*
 * Event arguments backed by a native object that names the Operation involved in a pages change
 * and may carry a raw custom-data pointer. The public constructors create the native object and
 * take ownership of it. Operation reads and writes go straight to native, and each read returns a
 * new Operation wrapper built with ownership false. No GC memory pressure is tracked. Equality is
 * native, and the hash is the constant 0.
 */
namespace DordeRo.Model.Pdf.Pages {

  using System;
  using System.Runtime.InteropServices;

  public class PagesChangedEventArgs : EventArgs, IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;

    /// <summary>
    /// Only the pointer and the ownership flag are stored. No native size is queried, so Dispose
    /// has no memory pressure to remove.
    /// </summary>
    internal PagesChangedEventArgs(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(PagesChangedEventArgs obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~PagesChangedEventArgs() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Clearing the flag before the delete, then zeroing the handle, makes repeated Dispose calls
    /// and the finalizer harmless.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_PagesChangedEventArgs(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public PagesChangedEventArgs() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_PagesChangedEventArgs__SWIG_0(), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A null operation reaches native as a null pointer. customData is passed as a raw pointer,
    /// and nothing in this class frees it.
    /// </summary>
    public PagesChangedEventArgs(Operation operation, IntPtr customData) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_PagesChangedEventArgs__SWIG_1(DordeRo.Model.Pdf.Pages.Operation.getCPtr(operation), customData), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each get builds a new wrapper, so two reads may return different objects. Compare them with
    /// ==, which asks native IsEqual.
    /// </summary>
    public Operation Operation
    {
      get
      {
        return GetOperation();
      }
      set
      {
        SetOperation(value);
      }
    }

    private Operation GetOperation() {
      // Built with ownership false, so this wrapper is not set up to delete the native operation.
      Operation ret = DordeRoNativePINVOKE.makeOperation(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesChangedEventArgs_GetOperation(swigCPtr), false);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void SetOperation(Operation value) {
      // Only the value's pointer is passed. A null value is sent as a null pointer.
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesChangedEventArgs_SetOperation(swigCPtr, Operation.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    private IntPtr GetCustomData() {
      IntPtr result = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesChangedEventArgs_GetCustomData(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    public bool Equals(PagesChangedEventArgs other)
    {
      if (other == null)
        return false;
      else if ((object)this == (object)other)
        return true;
      else
        return this == other;
    }

    /// <summary>
    /// this == obj is a reference check here because obj is typed as object. The typed Equals then
    /// asks native.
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
        return Equals((PagesChangedEventArgs)obj);
    }

    /// <summary>
    /// The same constant for every instance, which is consistent with native equality. Hash-based
    /// lookups rely entirely on Equals.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }

    /// <summary>
    /// A null on either side is decided on the managed side. Two non-null arguments are compared
    /// natively.
    /// </summary>
    public static bool operator==(PagesChangedEventArgs obj1, PagesChangedEventArgs obj2)
    {
      if (object.ReferenceEquals(obj1, null))
        return object.ReferenceEquals(obj2, null);
      else if (object.ReferenceEquals(obj2, null))
        return false;

      return obj1.IsEqual(obj2);
    }
    public static bool operator!=(PagesChangedEventArgs obj1, PagesChangedEventArgs obj2)
    {
      return !(obj1 == obj2);
    }

    private bool IsEqual(PagesChangedEventArgs value)
    {
      bool result = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesChangedEventArgs_IsEqual(swigCPtr, PagesChangedEventArgs.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    internal int GetNativeHashCode()
    {
      int result = (int) DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesChangedEventArgs_GetNativeHashCode(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    internal void OnMemorySizeChanged()
    {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesChangedEventArgs_OnMemorySizeChanged(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
