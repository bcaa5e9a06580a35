/*
 * Wraps a native operation that acts on a pages model. It exposes the operation's kind, enabled
 * state and name, and runs it through Execute with or without a Parameter. Each public virtual
 * property forwards to a private getter that calls native, then checks for and rethrows a stored
 * native error. GetModel returns a new wrapper each time. Lifetime follows the same pattern as the
 * other wrappers: an ownership flag, GC memory pressure sized from native, and a locked release
 * shared by Dispose and the finalizer. Equality and hashing are decided natively.
 */
namespace DordeRo.Model.Pdf.Pages {

  using System;
  using System.Runtime.InteropServices;

  public class Operation : IEquatable<Operation>, IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;
    private int nativeSize;
    private int hashCode;

    /// <summary>
    /// The native size is queried only for a non-zero pointer when calcMemSize is true. A size of 0
    /// or less adds no GC pressure.
    /// </summary>
    internal Operation(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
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

    internal static HandleRef getCPtr(Operation obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~Operation() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The ownership flag is cleared before the delete, and the handle is zeroed afterwards, so any
    /// repeated call is a no-op. The memory pressure is removed independently of ownership.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Operation(swigCPtr);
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
    /// The wrapper is built with true as its ownership flag. A zero pointer from native yields
    /// null, so callers must check for null. Each call creates a fresh wrapper object.
    /// </summary>
    public PagesModelBase GetModel() {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operation_GetModel(swigCPtr);
      PagesModelBase ret = (cPtr == IntPtr.Zero) ? null : new PagesModelBase(cPtr, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The property is virtual, so a subclass may replace it. The base version reads from native on
    /// every access.
    /// </summary>
    public virtual ModelOperation ModelOperation {
      get {
        return GetModelOperation();
      }
    }

    private ModelOperation GetModelOperation() {
      int result = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operation_GetModelOperation(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       // The native int is cast without a range check. Its numbering must match ModelOperation.
       return (ModelOperation)result;
    }

    public virtual bool Enabled {
      get {
        return GetEnabled();
      }
    }

    private bool GetEnabled() {
      bool result = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operation_GetEnabled(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    public virtual string Name {
      get {
        return GetName();
      }
    }

    private string GetName() {
      string result = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operation_GetName(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    /// <summary>
    /// Returns the native bool. A stored native error is thrown instead of returning a value.
    /// </summary>
    public virtual bool Execute() {
      bool result = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operation_Execute__SWIG_0(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    public virtual bool Execute(Parameter parameter) {
      // A null parameter reaches native as a null pointer through getCPtr.
      bool result = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operation_Execute__SWIG_1(swigCPtr, Parameter.getCPtr(parameter));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    /// <summary>
    /// Returns the same enum type as ModelOperation, but through a separate native entry point.
    /// </summary>
    internal ModelOperation GetObjectType() {
      ModelOperation result = (ModelOperation) DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operation_GetObjectType(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    public bool Equals(Operation other)
    {
      if (other == null)
        return false;
      else if ((object)this == (object)other)
        return true;
      else
        return this == other;
    }

    /// <summary>
    /// this == obj compares references because obj is typed as object. Same-type objects then reach
    /// native IsEqual through the typed Equals.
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
        return Equals((Operation)obj);
    }

    /// <summary>
    /// The first non-zero native hash is cached. A native hash of 0 is fetched again on every call.
    /// </summary>
    public override int GetHashCode()
    {
      if (hashCode == 0)
        hashCode = GetNativeHashCode();
      return hashCode;
    }

    /// <summary>
    /// Two nulls are equal and a single null is unequal. Otherwise native decides, so distinct
    /// wrappers can compare equal.
    /// </summary>
    public static bool operator==(Operation obj1, Operation obj2)
    {
      if (object.ReferenceEquals(obj1, null))
        return object.ReferenceEquals(obj2, null);
      else if (object.ReferenceEquals(obj2, null))
        return false;

      return obj1.IsEqual(obj2);
    }
    public static bool operator!=(Operation obj1, Operation obj2)
    {
      return !(obj1 == obj2);
    }

    private bool IsEqual(Operation value)
    {
      bool result = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operation_IsEqual(swigCPtr, Operation.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    internal int GetNativeHashCode()
    {
      int result = (int) DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operation_GetNativeHashCode(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    internal int GetMemorySize()
    {
      int result = (int) DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operation_GetMemorySize(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
       return result;
    }

    internal void OnMemorySizeChanged()
    {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Operation_OnMemorySizeChanged(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
