namespace DordeRo.Pdf {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Password-based security handler. It keeps its own handle to the derived native object, while
  /// the base keeps the upcast handle. Memory pressure is reported only here, because the base is
  /// constructed with calcMemSize false.
  /// </summary>
  public class PdfPasswordSecurityHandler : PdfSecurityHandler {
    private HandleRef swigCPtr;
    private bool swigCMemOwnDerived;
    private int nativeSize;

    #region Construction & Destruction
    /// <summary>
    /// Initializes a new instance of the <see cref="PdfPasswordSecurityHandler"/> class from a native pointer.
    /// </summary>
    /// <param name="cPtr">The native pointer.</param>
    /// <param name="cMemoryOwn">Whether this instance owns the native memory.</param>
    /// <param name="calcMemSize">Whether to report the native memory size to the garbage collector.</param>
    internal PdfPasswordSecurityHandler(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_PdfPasswordSecurityHandler_SWIGSmartPtrUpcast(cPtr), true, false) {
      // The base always owns the upcast handle whatever cMemoryOwn is. cMemoryOwn governs only the
      // derived handle.
      swigCMemOwnDerived = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
      if (IntPtr.Zero != cPtr) {
        if (calcMemSize) {
          // Tell .NET garbage collector about the native memory pressure.
          if ((nativeSize = GetMemorySize()) > 0) {
            GC.AddMemoryPressure(nativeSize);
          }
        }
      }
    } // PdfPasswordSecurityHandler

    /// <summary>
    /// Gets the native pointer of the specified handler.
    /// </summary>
    /// <param name="obj">The handler.</param>
    /// <returns></returns>
    internal static HandleRef getCPtr(PdfPasswordSecurityHandler obj) {
      return (obj != null) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    } // getCPtr

    /// <summary>
    /// Disposes of this object.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // The derived handle is released before base.Dispose releases the upcast handle. The
      // pressure removed here is this class's own nativeSize, which is separate from the base
      // field of the same name. It is zeroed so it is removed only once.
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnDerived) {
            swigCMemOwnDerived = false;
            DordeRoNativePINVOKE.delete_DordeRo_Pdf_PdfPasswordSecurityHandler(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);

        // Tell .NET garbage collector about the lost memory pressure.
        if (nativeSize > 0) {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        } // if not native size
      } // lock (this)
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PdfPasswordSecurityHandler"/> class.
    /// </summary>
    public PdfPasswordSecurityHandler() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_PdfPasswordSecurityHandler(), true, true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // PdfPasswordSecurityHandler
    #endregion

    #region IPdfPasswordSecurityHandler implementation
    /// <summary>Gets or sets the open password.</summary>
    /// <value>The open password.</value>
    public String OpenPassword {
      get {
        // Every read and write goes to the native object, and no copy is kept on the managed side.
        return GetOpenPassword();
      } // get
      set {
        SetOpenPassword (value);
      } // set
    } // OpenPassword

    /// <summary>Gets the open password.</summary>
    /// <value>The open password.</value>
    private String GetOpenPassword() {
      string ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfPasswordSecurityHandler_GetOpenPassword(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // GetOpenPassword

    /// <summary>Sets the open password.</summary>
    /// <param name="password">The password.</param>
    private void SetOpenPassword(String password) {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfPasswordSecurityHandler_SetOpenPassword(swigCPtr, password);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // SetOpenPassword

    /// <summary>Gets or sets the owner password.</summary>
    /// <value>The owner password.</value>
    public String OwnerPassword {
      get {
        return GetOwnerPassword();
      } // get
      set {
        SetOwnerPassword (value);
      } // set
    } // OwnerPassword

    /// <summary>Gets the owner password.</summary>
    /// <value>The owner password.</value>
    private String GetOwnerPassword() {
      string ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfPasswordSecurityHandler_GetOwnerPassword(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // GetOwnerPassword

    /// <summary>Sets the owner password.</summary>
    /// <param name="password">The password.</param>
    private void SetOwnerPassword(String password) {
      DordeRoNativePINVOKE.DordeRo_Pdf_PdfPasswordSecurityHandler_SetOwnerPassword(swigCPtr, password);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } // SetOwnerPassword

    /// <summary>Dynamics the cast.</summary>
    /// <param name="value">The value.</param>
    /// <returns></returns>
    internal static PdfPasswordSecurityHandler DynamicCast(PdfSecurityHandler value) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_PdfPasswordSecurityHandler_DynamicCast(PdfSecurityHandler.getCPtr(value));
      // Returns null when the native call gives no pointer. Otherwise the result is a new wrapper
      // that owns the returned pointer and must be disposed separately from value.
      PdfPasswordSecurityHandler ret = (cPtr == IntPtr.Zero) ? null : new PdfPasswordSecurityHandler(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } // DynamicCast

    /// <summary>Gets or sets the encryption algorithm.</summary>
    /// <value>The encryption algorithm.</value>
    public EncryptionAlgorithm EncryptionAlgorithm {
      // This hides the base read-only property rather than overriding it, so a PdfSecurityHandler
      // reference reaches only the base getter. The enum cast does not validate, so a native value
      // with no matching member comes back as a plain number.
      get {
        int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfPasswordSecurityHandler_EncryptionAlgorithm_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return (EncryptionAlgorithm)ret;
      } // get
      set {
        DordeRoNativePINVOKE.DordeRo_Pdf_PdfPasswordSecurityHandler_EncryptionAlgorithm_set(swigCPtr, (int)value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      } // set
    } // EncryptionAlgorithm

    /// <summary>Gets or sets the permissions.</summary>
    /// <value>The permissions.</value>
    public AccessPermissions Permissions {
      // This hides the base property in the same way as EncryptionAlgorithm. AccessPermissions
      // crosses the boundary as its int value in both directions.
      get {
        int ret = DordeRoNativePINVOKE.DordeRo_Pdf_PdfPasswordSecurityHandler_Permissions_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return (AccessPermissions)ret;
      } // get
      set {
        DordeRoNativePINVOKE.DordeRo_Pdf_PdfPasswordSecurityHandler_Permissions_set(swigCPtr, (int)value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      } // set
    } // Permissions
    #endregion
  } // PdfPasswordSecurityHandler
} // DordeRo.Pdf
