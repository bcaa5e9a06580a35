/*
 * Wraps a native page-source object for managed code: the native pointer sits in a HandleRef, a
 * flag records whether this wrapper must delete it, and its native size is reported to the garbage
 * collector so the GC can see the memory. Native errors are not thrown across the call boundary;
 * after each native call, a pending exception is checked and rethrown. Equality and hashing both
 * ask the native side. Dispose and the finalizer share one locked release path that deletes the
 * object at most once.
 */
namespace DordeRo.Model.Pdf.Pages {

  using System;
  using System.Runtime.InteropServices;

  public class IPageSource : IEquatable<IPageSource>, IDisposable {
    /// <summary>
    /// The HandleRef keeps this wrapper reachable while a native call using the pointer runs.
    /// Dispose resets it to a zero handle, which makes later Dispose calls do nothing.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object. It is cleared before the delete, so a
    /// second Dispose or the finalizer cannot delete it twice.
    /// </summary>
    private bool swigCMemOwnBase;
    /// <summary>
    /// Bytes passed to AddMemoryPressure. Dispose removes exactly this amount and then zeroes it,
    /// so the pressure is never removed twice.
    /// </summary>
    private int nativeSize;
    /// <summary>
    /// Cached native hash; zero means it has not been fetched yet.
    /// </summary>
    private int hashCode;

    /// <summary>
    /// No pressure is added when the pointer is zero, when calcMemSize is false (the native size
    /// query is skipped), or when the reported size is 0 or less.
    /// </summary>
    internal IPageSource(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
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

    /// <summary>
    /// Null gives a zero handle, so native calls receive a null pointer instead of the code
    /// dereferencing null here.
    /// </summary>
    internal static HandleRef getCPtr(IPageSource obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IPageSource() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock keeps an explicit Dispose and the finalizer from both releasing the same pointer.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_IPageSource(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        if (nativeSize > 0) {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        }
      }
    }

    internal PageSourceType GetObjectType() {
      PageSourceType result = (PageSourceType) DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSource_GetObjectType(swigCPtr);
      // Stored native errors are rethrown here, so a result is returned only when the call
      // succeeded.
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    public bool Equals(IPageSource other)
    {
      if (other == null)
        return false;
      else if ((object)this == (object)other)
        return true;
      else
        return this == other;
    }

    /// <summary>
    /// Because obj is typed as object, this == obj is a reference check here. Objects of the same
    /// type then fall through to the typed Equals and the native comparison.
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
        return Equals((IPageSource)obj);
    }

    /// <summary>
    /// If the native hash is 0, the cache stays empty and every call goes back to native.
    /// </summary>
    public override int GetHashCode()
    {
      if (hashCode == 0)
        hashCode = GetNativeHashCode();
      return hashCode;
    }

    /// <summary>
    /// Two nulls are equal and a single null is unequal. Otherwise the native IsEqual decides, so
    /// two wrappers around different pointers can still compare equal.
    /// </summary>
    public static bool operator==(IPageSource obj1, IPageSource obj2)
    {
      if (object.ReferenceEquals(obj1, null))
        return object.ReferenceEquals(obj2, null);
      else if (object.ReferenceEquals(obj2, null))
        return false;

      return obj1.IsEqual(obj2);
    }
    public static bool operator!=(IPageSource obj1, IPageSource obj2)
    {
      return !(obj1 == obj2);
    }

    private bool IsEqual(IPageSource value)
    {
      bool result = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSource_IsEqual(swigCPtr, IPageSource.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    internal int GetNativeHashCode()
    {
      int result = (int) DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSource_GetNativeHashCode(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    internal int GetMemorySize()
    {
      int result = (int) DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSource_GetMemorySize(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    internal void OnMemorySizeChanged()
    {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSource_OnMemorySizeChanged(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
