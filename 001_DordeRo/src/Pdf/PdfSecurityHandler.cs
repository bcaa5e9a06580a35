namespace DordeRo.Pdf {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>Base class for all security handlers.</summary>
  public class PdfSecurityHandler : IEquatable<PdfSecurityHandler>, IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;
    private int nativeSize;
    private int hashCode = 0;
    #region Construction & Destruction
    /// <summary>
    /// Initializes a new instance of the <see cref="PdfSecurityHandler"/> class from a native pointer.
    /// </summary>
    /// <param name="cPtr">The native pointer.</param>
    /// <param name="cMemoryOwn">Whether this instance owns the native memory.</param>
    /// <param name="calcMemSize">Whether to report the native memory size to the garbage collector.</param>
    internal PdfSecurityHandler(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
      // calcMemSize lets a derived class report the memory itself, so the same native object is
      // not counted twice.
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
      if (IntPtr.Zero != cPtr) {
        if (calcMemSize) {
          // Tell .NET garbage collector about the native memory pressure.
          if ((nativeSize = GetMemorySize()) > 0) {
            GC.AddMemoryPressure(nativeSize);
          }
        }
      }
    } // PdfSecurityHandler

    /// <summary>Gets the native pointer of the specified handler.</summary>
    /// <param name="obj">The handler.</param>
    /// <returns></returns>
    internal static HandleRef getCPtr(PdfSecurityHandler obj) {
      return (obj != null) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    } // getCPtr

    /// <summary>Releases unmanaged and - optionally - managed resources</summary>
    ~PdfSecurityHandler() {
      Dispose(false);
    }

    /// <summary>Disposes of this object.</summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>Disposes of this object.</summary>
    protected virtual void Dispose(bool disposing) {
      // The lock keeps Dispose and the finalizer from deleting twice. Pressure is removed even
      // when the handle was already zero. nativeSize is then reset, so this matches the single
      // AddMemoryPressure in the constructor exactly once.
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            DordeRoNativePINVOKE.delete_DordeRo_Pdf_PdfSecurityHandler(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Tell .NET garbage collector about the lost memory pressure.
        if (nativeSize > 0) {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        } // if not native size
      } // lock (this)
    }
    #endregion

    #region Instance Management
    /// <summary>Gets the type of the object.</summary>
    /// <returns></returns>
    internal PdfSecurityHandlerType GetObjectType() {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfSecurityHandler_GetObjectType(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (PdfSecurityHandlerType)ret;
    } // GetObjectType

    #region Equals & Hash-code
    public bool Equals(PdfSecurityHandler other) {
      if ((object)other == null)
        return false;
      if ((object)this == (object)other)
        return true;
      // this == other goes to the operator below, which compares through native IsEqual rather
      // than by reference.
      return this== other;
    }
    public override bool Equals(object obj) {
      if (obj == null)
        return false;
      if ((object)this == obj)
        return true;
      // Equals(object) also requires the same runtime type, while the == operator and
      // Equals(PdfSecurityHandler) do not check the type.
      if (obj.GetType() != GetType())
        return false;
      return Equals((PdfSecurityHandler)obj);
    }

    public override int GetHashCode() {
      // 0 marks the hash as not yet computed, so a native hash of 0 is fetched again on every
      // call. Once cached, the value does not follow later native changes.
      if (hashCode == 0)
        hashCode = GetNativeHashCode();
      return hashCode;
    }
    public static bool operator ==(PdfSecurityHandler obj1, PdfSecurityHandler obj2) {
      if ((object)obj1 == null)
        return ((object)obj2 == null);
      if ((object)obj2 == null)
        return false;
      // Both sides are non-null, so the native object decides equality.
      return obj1.IsEqual(obj2);
    } // op_Equality
    public static bool operator !=(PdfSecurityHandler obj1, PdfSecurityHandler obj2) {
      return !(obj1 == obj2);
    } // op_Inequality

    /// <summary>Determines whether the specified value is equal.</summary>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    private bool IsEqual(PdfSecurityHandler value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfSecurityHandler_IsEqual(swigCPtr, getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // IsEqual

    /// <summary>Gets the native hash-code.</summary>
    /// <returns></returns>
    internal int GetNativeHashCode() {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfSecurityHandler_GetNativeHashCode(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // GetNativeHashCode
    #endregion // Equals & Hash-code

    /// <summary>Gets the size of the memory.</summary>
    /// <returns></returns>
    internal int GetMemorySize() {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfSecurityHandler_GetMemorySize(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // GetMemorySize

    /// <summary>Tracks any lost memory.</summary>
    internal void OnMemorySizeChanged() {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfSecurityHandler_OnMemorySizeChanged(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // OnMemorySizeChanged
    #endregion  // Instance Management

    #region IPdfSecurityHandler implementation
    /// <summary>
    /// Gets a value indicating whether this instance is owner.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if this instance is owner; otherwise, <c>false</c>.
    /// </value>
    public bool IsOwner {
      get {
        // Read live from the native object on every access, never cached.
        bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfSecurityHandler_IsOwner_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } // get
    } // IsOwner

    /// <summary>
    /// Gets the permissions.
    /// </summary>
    /// <value>The permissions.</value>
    public AccessPermissions Permissions {
      get {
        int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfSecurityHandler_Permissions_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return (AccessPermissions)ret;
      } // get
    } // Permissions

    /// <summary>
    /// Gets the encryption algorithm.
    /// </summary>
    /// <value>The encryption algorithm.</value>
    public EncryptionAlgorithm EncryptionAlgorithm {
      get {
        int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfSecurityHandler_EncryptionAlgorithm_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return (EncryptionAlgorithm)ret;
      } // get
    } // EncryptionAlgorithm

    #endregion
  } // PdfSecurityHandler
} // DordeRo.Pdf
