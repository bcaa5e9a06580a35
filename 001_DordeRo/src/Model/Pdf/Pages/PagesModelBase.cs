/*
 * Wraps a native page-model object in a managed class: most members forward to a
 * DordeRoNativePINVOKE entry point with the stored native pointer, then rethrow any exception the
 * native side left pending. Virtual members can be overridden by managed subclasses. The public
 * constructor uses reflection to find which of them the runtime type overrides, and hands
 * delegates for those to the native object. Native callbacks then come back through the private
 * SwigDirectorMethod bridges, which wrap raw pointers in managed objects and call the overrides.
 * The native object's reported memory size is added as GC memory pressure at construction,
 * refreshed after open and save calls, and removed on Dispose. Several collection wrappers are
 * fetched on first use and cached in fields.
 */
namespace DordeRo.Model.Pdf.Pages {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Instances from the public constructor own their native object. Instances built by the internal
/// constructor own it only when cMemoryOwn is true. Only an owning instance deletes the native
/// object in Dispose.
/// </summary>
public class PagesModelBase : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper stays reachable for the length of
  /// each native call. Dispose resets it to a zero handle, and every later call passes that zero
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object. Dispose clears it
  /// before the delete call, so a second Dispose, or the finalizer after an explicit Dispose,
  /// deletes nothing.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// The byte count last added with GC.AddMemoryPressure. It is kept so that exactly the same
  /// amount can be removed later. A value of zero or below means no pressure is currently held.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Hook for model-change notifications, called from native code through
  /// SwigDirectorMethodOnModelChanged. If a subclass overrides it, the override reaches this body
  /// only through a base call. The explicit entry point then runs the native base implementation
  /// instead of dispatching back into the managed override, which would recurse. Without an
  /// override, the ordinary virtual native entry point is used.
  /// </summary>
  internal virtual void OnModelChanged(ModelChangedEventArgs args) {
    if (SwigDerivedClassHasMethod("OnModelChanged", swigMethodTypes0))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnModelChangedSwigExplicitPagesModelBase(swigCPtr, ModelChangedEventArgs.getCPtr(args));
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnModelChanged(swigCPtr, ModelChangedEventArgs.getCPtr(args));
    // The native layer stores exceptions in a pending slot instead of throwing across the
    // boundary. Each call checks the slot afterwards and rethrows it here, so native failures
    // surface as managed exceptions at the calling line.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hook for page-list change notifications. It uses the same explicit-or-virtual choice as
  /// OnModelChanged, and native code reaches it through SwigDirectorMethodOnPagesChanged.
  /// </summary>
  internal virtual void OnPagesChanged(PagesChangedEventArgs args) {
    if (SwigDerivedClassHasMethod("OnPagesChanged", swigMethodTypes1))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnPagesChangedSwigExplicitPagesModelBase(swigCPtr, PagesChangedEventArgs.getCPtr(args));
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnPagesChanged(swigCPtr, PagesChangedEventArgs.getCPtr(args));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hook for save-progress notifications, reached from native code through
  /// SwigDirectorMethodOnSaveProgress. The args wrapper is disposed once the call returns, so an
  /// override must not keep it.
  /// </summary>
  internal virtual void OnSaveProgress(SaveProgressEventArgs args) {
    if (SwigDerivedClassHasMethod("OnSaveProgress", swigMethodTypes2))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnSaveProgressSwigExplicitPagesModelBase(swigCPtr, SaveProgressEventArgs.getCPtr(args));
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnSaveProgress(swigCPtr, SaveProgressEventArgs.getCPtr(args));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hook called when a password has been entered, with the same dispatch rule as the other hooks.
  /// The args object is valid only during the call.
  /// </summary>
  internal virtual void OnPasswordEntered(PasswordEnteredEventArgs args) {
    if (SwigDerivedClassHasMethod("OnPasswordEntered", swigMethodTypes3))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnPasswordEnteredSwigExplicitPagesModelBase(swigCPtr, PasswordEnteredEventArgs.getCPtr(args));
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnPasswordEntered(swigCPtr, PasswordEnteredEventArgs.getCPtr(args));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hook for offering a password prompt, reached through SwigDirectorMethodOnOfferPasswordPrompt.
  /// The args object is valid only during the call.
  /// </summary>
  internal virtual void OnOfferPasswordPrompt(OfferPasswordEventArgs args) {
    if (SwigDerivedClassHasMethod("OnOfferPasswordPrompt", swigMethodTypes4))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnOfferPasswordPromptSwigExplicitPagesModelBase(swigCPtr, OfferPasswordEventArgs.getCPtr(args));
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnOfferPasswordPrompt(swigCPtr, OfferPasswordEventArgs.getCPtr(args));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hook for thumbnail changes. Overrides receive an args wrapper that is disposed after they
  /// return.
  /// </summary>
  internal virtual void OnThumbnailChanged(ThumbnailChangedEventArgs args) {
    if (SwigDerivedClassHasMethod("OnThumbnailChanged", swigMethodTypes5))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnThumbnailChangedSwigExplicitPagesModelBase(swigCPtr, ThumbnailChangedEventArgs.getCPtr(args));
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnThumbnailChanged(swigCPtr, ThumbnailChangedEventArgs.getCPtr(args));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hook for a failed repair, with the same explicit-or-virtual dispatch and short-lived args as
  /// the other event hooks.
  /// </summary>
  internal virtual void OnRepairFailed(RepairFailedEventArgs args) {
    if (SwigDerivedClassHasMethod("OnRepairFailed", swigMethodTypes6))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnRepairFailedSwigExplicitPagesModelBase(swigCPtr, RepairFailedEventArgs.getCPtr(args));
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnRepairFailed(swigCPtr, RepairFailedEventArgs.getCPtr(args));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Receives a document to initialize the model from. When native code calls it, the PdfDocument
  /// wrapper is created as owner and disposed after the call, so an override must not keep the
  /// reference.
  /// </summary>
  internal virtual void Initialize(DordeRo.Pdf.PdfDocument document) {
    if (SwigDerivedClassHasMethod("Initialize", swigMethodTypes7))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_InitializeSwigExplicitPagesModelBase(swigCPtr, DordeRo.Pdf.PdfDocument.getCPtr(document));
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_Initialize(swigCPtr, DordeRo.Pdf.PdfDocument.getCPtr(document));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Maps an object ID to a page index entirely in native code. No range check is made on the
  /// managed side.
  /// </summary>
  public int FindPageIndex(int objectID) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_FindPageIndex(swigCPtr, objectID);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores a raw pointer on the native object. The managed side does not take ownership of
  /// whatever the pointer refers to.
  /// </summary>
  void SetCustomData(IntPtr value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_SetCustomData(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Inserts pages from a collection of sources at position. swigMethodTypes8 tells this overload
  /// apart from the other two InsertRange overloads when checking for an override.
  /// </summary>
  public virtual void InsertRange(int position, IPageSourcesCollection collection) {
    if (SwigDerivedClassHasMethod("InsertRange", swigMethodTypes8))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_InsertRangeSwigExplicitPagesModelBase__SWIG_0(swigCPtr, position, IPageSourcesCollection.getCPtr(collection));
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_InsertRange__SWIG_0(swigCPtr, position, IPageSourcesCollection.getCPtr(collection));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Inserts existing page holders at the given index. This overload's override check uses the int
  /// plus IPageHoldersCollection signature in swigMethodTypes9.
  /// </summary>
  public virtual void InsertRange(int insert, IPageHoldersCollection collection) {
    if (SwigDerivedClassHasMethod("InsertRange", swigMethodTypes9))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_InsertRangeSwigExplicitPagesModelBase__SWIG_1(swigCPtr, insert, IPageHoldersCollection.getCPtr(collection));
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_InsertRange__SWIG_1(swigCPtr, insert, IPageHoldersCollection.getCPtr(collection));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Inserts pages built from a list of file paths. The bool flag is passed through unchanged to
  /// native code.
  /// </summary>
  public virtual void InsertRange(int position, StringsArray pageFiles, bool preferPdfAWhenCreating) {
    if (SwigDerivedClassHasMethod("InsertRange", swigMethodTypes10))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_InsertRangeSwigExplicitPagesModelBase__SWIG_2(swigCPtr, position, StringsArray.getCPtr(pageFiles), preferPdfAWhenCreating);
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_InsertRange__SWIG_2(swigCPtr, position, StringsArray.getCPtr(pageFiles), preferPdfAWhenCreating);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Opens a PDF into the model. Opening changes the native object's size, so the GC memory
  /// pressure is rebalanced afterwards.
  /// </summary>
  public virtual void OpenPDF(string pdfPath) {
    if (SwigDerivedClassHasMethod("OpenPDF", swigMethodTypes11))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OpenPDFSwigExplicitPagesModelBase__SWIG_0(swigCPtr, pdfPath);
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OpenPDF__SWIG_0(swigCPtr, pdfPath);
    // Releases the previously reported size before re-measuring. Example: with nativeSize 4000 and
    // a new GetMemorySize of 10000, pressure of 4000 is removed and 10000 is added, leaving 10000
    // recorded.
    if (nativeSize > 0) System.GC.RemoveMemoryPressure(nativeSize);
    // The assignment happens even when the new size is zero or negative. In that case nothing is
    // added and nativeSize holds that value, so later removals are skipped.
    if ((nativeSize = GetMemorySize()) > 0) System.GC.AddMemoryPressure(nativeSize);
    // Pressure is rebalanced before the pending-exception check, so the accounting follows the
    // native state even when the open failed.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the single-argument OpenPDF, with a password to try. Memory pressure is refreshed the
  /// same way.
  /// </summary>
  public virtual void OpenPDF(string pdfPath, string attemptPassword) {
    if (SwigDerivedClassHasMethod("OpenPDF", swigMethodTypes12))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OpenPDFSwigExplicitPagesModelBase__SWIG_1(swigCPtr, pdfPath, attemptPassword);
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OpenPDF__SWIG_1(swigCPtr, pdfPath, attemptPassword);
    if (nativeSize > 0) System.GC.RemoveMemoryPressure(nativeSize);
    if ((nativeSize = GetMemorySize()) > 0) System.GC.AddMemoryPressure(nativeSize);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both enum arguments cross the boundary as their int values, so the native side sees the raw
  /// numeric flags.
  /// </summary>
  public virtual void OpenPDF(string pdfPath, DordeRo.Pdf.AccessPermissions permissionsRequired, DordeRo.Pdf.AuthenticationModeType authenticationRequired, string attemptPassword) {
    if (SwigDerivedClassHasMethod("OpenPDF", swigMethodTypes13))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OpenPDFSwigExplicitPagesModelBase__SWIG_2(swigCPtr, pdfPath, (int)permissionsRequired, (int)authenticationRequired, attemptPassword);
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OpenPDF__SWIG_2(swigCPtr, pdfPath, (int)permissionsRequired, (int)authenticationRequired, attemptPassword);
    if (nativeSize > 0) System.GC.RemoveMemoryPressure(nativeSize);
    if ((nativeSize = GetMemorySize()) > 0) System.GC.AddMemoryPressure(nativeSize);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes the model to pdfPath and then refreshes the memory pressure, because saving can change
  /// the native size.
  /// </summary>
  public void Save(string pdfPath) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_Save__SWIG_0(swigCPtr, pdfPath);
    if (nativeSize > 0) System.GC.RemoveMemoryPressure(nativeSize);
    if ((nativeSize = GetMemorySize()) > 0) System.GC.AddMemoryPressure(nativeSize);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native result flag. When an exception is pending it is thrown after the pressure
  /// update, and the flag is never returned.
  /// </summary>
  public bool Save(string pdfPath, bool selectionOnly) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_Save__SWIG_1(swigCPtr, pdfPath, selectionOnly);
    if (nativeSize > 0) System.GC.RemoveMemoryPressure(nativeSize);
    if ((nativeSize = GetMemorySize()) > 0) System.GC.AddMemoryPressure(nativeSize);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a copyOnly flag to the two-argument Save. Memory accounting and exception order are the
  /// same.
  /// </summary>
  public bool Save(string pdfPath, bool selectionOnly, bool copyOnly) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_Save__SWIG_2(swigCPtr, pdfPath, selectionOnly, copyOnly);
    if (nativeSize > 0) System.GC.RemoveMemoryPressure(nativeSize);
    if ((nativeSize = GetMemorySize()) > 0) System.GC.AddMemoryPressure(nativeSize);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The longest Save overload. All three flags are forwarded unchanged, followed by the same
  /// pressure refresh.
  /// </summary>
  public bool Save(string pdfPath, bool selectionOnly, bool copyOnly, bool noOptimize) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_Save__SWIG_3(swigCPtr, pdfPath, selectionOnly, copyOnly, noOptimize);
    if (nativeSize > 0) System.GC.RemoveMemoryPressure(nativeSize);
    if ((nativeSize = GetMemorySize()) > 0) System.GC.AddMemoryPressure(nativeSize);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned source wrapper is created with ownership false, so disposing it does not delete
  /// the native source.
  /// </summary>
  public IPageSource CreateSource(string originalPath) {
    IPageSource ret = DordeRoNativePINVOKE.makeIPageSource(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_CreateSource__SWIG_0(swigCPtr, originalPath), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Opens a source with required permissions and a password. The permissions enum crosses as an
  /// int, and the result is a non-owning wrapper.
  /// </summary>
  public IPageSource CreateSource(string originalPath, DordeRo.Pdf.AccessPermissions permissionsRequired, string attemptPassword) {
    IPageSource ret = DordeRoNativePINVOKE.makeIPageSource(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_CreateSource__SWIG_1(swigCPtr, originalPath, (int)permissionsRequired, attemptPassword), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the three-argument overload, but also passes a temporary-copy path to native code.
  /// </summary>
  public IPageSource CreateSource(string tempCopyPath, string originalPath, DordeRo.Pdf.AccessPermissions permissionsRequired, string attemptPassword) {
    IPageSource ret = DordeRoNativePINVOKE.makeIPageSource(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_CreateSource__SWIG_2(swigCPtr, tempCopyPath, originalPath, (int)permissionsRequired, attemptPassword), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Internal counterpart of CreateSource that takes only the two paths. The result is a non-owning
  /// wrapper.
  /// </summary>
  internal IPageSource CreateOwnerSource(string tempCopyPath, string originalPath) {
    IPageSource ret = DordeRoNativePINVOKE.makeIPageSource(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_CreateOwnerSource(swigCPtr, tempCopyPath, originalPath), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the conditional operator for the same explicit-or-virtual dispatch as the void hooks,
  /// then returns the native int.
  /// </summary>
  public virtual int GetThumbnailDpi() {
    int ret = SwigDerivedClassHasMethod("GetThumbnailDpi", swigMethodTypes14) ? DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetThumbnailDpiSwigExplicitPagesModelBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetThumbnailDpi(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual setter paired with GetThumbnailDpi. The value is passed through without range checking
  /// on the managed side.
  /// </summary>
  public virtual void SetThumbnailDpi(int value) {
    if (SwigDerivedClassHasMethod("SetThumbnailDpi", swigMethodTypes15))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_SetThumbnailDpiSwigExplicitPagesModelBase(swigCPtr, value);
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_SetThumbnailDpi(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Exposes OwnerHandle as a Windows Forms Form.
  /// </summary>
  public System.Windows.Forms.Form OwnerForm {
    set {
      // Reads value.Handle, so assigning null throws here before anything reaches native code.
      OwnerHandle = value.Handle;
    }
    get {
      // Control.FromHandle returns null when no managed control owns the handle, and the cast
      // passes that null through. A handle belonging to a control that is not a Form makes the
      // cast throw.
      return (System.Windows.Forms.Form)System.Windows.Forms.Control.FromHandle(OwnerHandle);
    }
  }

   
  /// <summary>
  /// Property facade over the private native getter and setter below.
  /// </summary>
  public string PopupTitle {
    get {
      return GetPopupTitle();
    } 
    set {
      SetPopupTitle(value);
    } 
  }

  string GetPopupTitle() {
    // Checks the pending slot before the call as well as after, so an exception left over from an
    // earlier call is raised before a new native call is made.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetPopupTitle(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  void SetPopupTitle(string value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_SetPopupTitle(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

   
  /// <summary>
  /// Property facade over the native producer string. The getter checks for a pending exception
  /// before and after the call, like PopupTitle.
  /// </summary>
  public string Producer {
    get {
      return GetProducer();
    } 
    set {
      SetProducer(value);
    } 
  }

  string GetProducer() {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetProducer(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  void SetProducer(string value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_SetProducer(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

   
  /// <summary>
  /// Property facade over the native original-path string.
  /// </summary>
  public string OriginalPath {
    get {
      return GetOriginalPath();
    } 
    set {
      SetOriginalPath(value);
    } 
  }

  string GetOriginalPath() {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetOriginalPath(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  void SetOriginalPath(string value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_SetOriginalPath(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

   
  /// <summary>
  /// Read-only property. Each access builds a new wrapper through GetReadOnlyInfo.
  /// </summary>
  public DordeRo.Model.Pdf.Pages.Plumbing.ReadOnlyInfo ReadOnlyInfo {
    get {
      return GetReadOnlyInfo();
    } 
  }

  DordeRo.Model.Pdf.Pages.Plumbing.ReadOnlyInfo GetReadOnlyInfo() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetReadOnlyInfo(swigCPtr);
    // A zero pointer becomes null. Any other pointer is wrapped as owner, so disposing the
    // returned object deletes that native object.
    DordeRo.Model.Pdf.Pages.Plumbing.ReadOnlyInfo ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Model.Pdf.Pages.Plumbing.ReadOnlyInfo(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

   
  /// <summary>
  /// Get returns a new owning wrapper or null, and set passes the wrapper's native pointer to
  /// native code.
  /// </summary>
  public DordeRo.Model.Pdf.Pages.Plumbing.Description Description {
    get {
      return GetDescription();
    } 
    set {
      SetDescription(value);
    } 
  }

  DordeRo.Model.Pdf.Pages.Plumbing.Description GetDescription() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetDescription(swigCPtr);
    // Wraps with ownership true; a zero native pointer yields null instead of a wrapper.
    DordeRo.Model.Pdf.Pages.Plumbing.Description ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Model.Pdf.Pages.Plumbing.Description(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  void SetDescription(DordeRo.Model.Pdf.Pages.Plumbing.Description value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_SetDescription(swigCPtr, DordeRo.Model.Pdf.Pages.Plumbing.Description.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

   
  /// <summary>
  /// Same pattern as Description: owning wrapper or null on get, pointer passed through on set.
  /// </summary>
  public DordeRo.Model.Pdf.Pages.Plumbing.InitialView InitialView {
    get {
      return GetInitialView();
    } 
    set {
      SetInitialView(value);
    } 
  }

  DordeRo.Model.Pdf.Pages.Plumbing.InitialView GetInitialView() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetInitialView(swigCPtr);
    DordeRo.Model.Pdf.Pages.Plumbing.InitialView ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Model.Pdf.Pages.Plumbing.InitialView(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  void SetInitialView(DordeRo.Model.Pdf.Pages.Plumbing.InitialView value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_SetInitialView(swigCPtr, DordeRo.Model.Pdf.Pages.Plumbing.InitialView.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owning wrapper on each call, so each returned collection should be disposed by
  /// its caller. Nothing is cached, unlike GetAllPages.
  /// </summary>
  public IPageSourcesCollection GetSources() {
    IPageSourcesCollection ret = new IPageSourcesCollection(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetSources(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

   
  /// <summary>
  /// Static, read-only property. Changing the value goes through SetInstance, because the property
  /// has no setter.
  /// </summary>
  public static int Instance {
    get {
      return GetInstance();
    } 
  }

  static int GetInstance() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetInstance();
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static setter for the value read by Instance. No model object is involved.
  /// </summary>
  public static void SetInstance(int value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_SetInstance(value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing. Anything the caller can see from native validation arrives as an exception
  /// rethrown from the pending slot.
  /// </summary>
  public void ValidateIndices(PagesArray indices) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_ValidateIndices(swigCPtr, PagesArray.getCPtr(indices));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native query answered for this model. The result is returned only if no exception is pending.
  /// </summary>
  public bool IsSecurityEditable() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_IsSecurityEditable(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Algorithm and permissions cross as int values. The three password strings are passed as given.
  /// </summary>
  public void ModifySecurity(DordeRo.Pdf.EncryptionAlgorithm algorithm, DordeRo.Pdf.AccessPermissions permissions, string ownerPassword, string userPassword, string originalOwnerPassword) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_ModifySecurity(swigCPtr, (int)algorithm, (int)permissions, ownerPassword, userPassword, originalOwnerPassword);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static native helper that needs no model instance. The managed side passes the int through and
  /// returns the native result.
  /// </summary>
  public static int NormalizeRotation(int rotation) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_NormalizeRotation(rotation);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called from native code through SwigDirectorMethodCreateImageDocument. A zero native result
  /// becomes null; otherwise the document is wrapped as owner.
  /// </summary>
  internal virtual DordeRo.Pdf.PdfDocument CreateImageDocument(ImagePageHoldersCollection pdfPageHolders) {
    IntPtr cPtr = SwigDerivedClassHasMethod("CreateImageDocument", swigMethodTypes16) ? DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_CreateImageDocumentSwigExplicitPagesModelBase(swigCPtr, ImagePageHoldersCollection.getCPtr(pdfPageHolders)) : DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_CreateImageDocument(swigCPtr, ImagePageHoldersCollection.getCPtr(pdfPageHolders));
    DordeRo.Pdf.PdfDocument ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Pdf.PdfDocument(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Cache for the non-owning all-pages wrapper. It is filled on first use by GetAllPages.
  /// </summary>
  IPageHoldersCollection pageHoldersCollection;

  /// <summary>
  /// Fetches the native collection only on first call and records this model as the cached
  /// wrapper's owner.
  /// </summary>
  public IPageHoldersCollection GetAllPages() {
    if (pageHoldersCollection == null) {
      pageHoldersCollection = Native_GetAllPages();
      pageHoldersCollection.owner = this;
    }
    // Each call returns a new wrapper built from the cached one, so callers do not share one
    // object.
    return new IPageHoldersCollection(pageHoldersCollection);
  }

  /// <summary>
  /// Non-owning wrapper, because the collection belongs to the native model.
  /// </summary>
  IPageHoldersCollection Native_GetAllPages() {
    IPageHoldersCollection ret = new IPageHoldersCollection(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetAllPages(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native check over the visible pages. The bool is returned after the pending-exception check.
  /// </summary>
  public bool HasVisibleScannedPages() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_HasVisibleScannedPages(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like HasVisibleScannedPages, restricted to new scanned pages by the native implementation.
  /// </summary>
  public bool HasVisibleNewScannedPages() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_HasVisibleNewScannedPages(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike GetAllPages, this builds a fresh owning wrapper each time and caches nothing.
  /// </summary>
  public IPageHoldersCollection GetVisiblePages() {
    IPageHoldersCollection ret = new IPageHoldersCollection(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetVisiblePages(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code for a page rectangle under the given layout, visible index and gutter, and
  /// converts it to a System.Drawing rectangle.
  /// </summary>
  public System.Drawing.RectangleF GetPageRectangle(DordeRo.Model.Pdf.Pages.Plumbing.PageLayout pageLayout, int visiblePageIndex, double gutter) {
    DordeRo.Interop.RectangleF pdf_ret = new DordeRo.Interop.RectangleF(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetPageRectangle(swigCPtr, (int)pageLayout, visiblePageIndex, gutter), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // FromLTRB turns edges into position and size. Example: left 10, top 20, right 110, bottom 220
    // gives X 10, Y 20, width 100, height 200. The double edges are narrowed to float.
    System.Drawing.RectangleF ret = System.Drawing.RectangleF.FromLTRB((float)pdf_ret.getLeft(), (float)pdf_ret.getTop(), (float)pdf_ret.getRight(), (float)pdf_ret.getBottom());
    // The native rectangle wrapper was created as owner, so it is disposed once its values have
    // been copied.
    pdf_ret.Dispose();
    return ret;
  }

  /// <summary>
  /// Converts a target ID to a page index in native code. IndexToTargetID is the reverse-direction
  /// call.
  /// </summary>
  public int TargetIDtoIndex(int targetID) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_TargetIDtoIndex(swigCPtr, targetID);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts a page index to a target ID in native code. No bounds check is made on the managed
  /// side.
  /// </summary>
  public int IndexToTargetID(int index) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_IndexToTargetID(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the next target ID value from native code.
  /// </summary>
  public int GetNextTargetID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetNextTargetID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning page-holder wrapper, which must not outlive the model that holds the
  /// page.
  /// </summary>
  public IPageHolder GetPageHolder(int index) {
    IPageHolder ret = DordeRoNativePINVOKE.makeIPageHolder(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetPageHolder(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a visible page by index. The wrapper is non-owning, like the one from GetPageHolder.
  /// </summary>
  public IPageHolder FindVisiblePage(int pageIndex) {
    IPageHolder ret = DordeRoNativePINVOKE.makeIPageHolder(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_FindVisiblePage(swigCPtr, pageIndex), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when native code gives a zero pointer. Otherwise the document wrapper is created
  /// as owner.
  /// </summary>
  public DordeRo.Pdf.PdfDocument GetSinglePDFSource() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetSinglePDFSource(swigCPtr);
    DordeRo.Pdf.PdfDocument ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Pdf.PdfDocument(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native result returned as a bool after the pending-exception check.
  /// </summary>
  public bool EnterOwnerAuthenticationMode() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_EnterOwnerAuthenticationMode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fresh owning wrapper on each call, so callers dispose it.
  /// </summary>
  public DordeRo.Pdf.Plumbing.PdfFontsCollection GetFonts() {
    DordeRo.Pdf.Plumbing.PdfFontsCollection ret = new DordeRo.Pdf.Plumbing.PdfFontsCollection(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetFonts(swigCPtr), true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tells whether Undo has something to apply. The answer comes from native state.
  /// </summary>
  public bool CanUndo() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_CanUndo(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counterpart of CanUndo for the redo side.
  /// </summary>
  public bool CanRedo() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_CanRedo(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runs the native undo. Failures surface only as a rethrown pending exception.
  /// </summary>
  public void Undo() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_Undo(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Runs the native redo, with the same error path as Undo.
  /// </summary>
  public void Redo() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_Redo(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Cache for the non-owning undo-stack wrapper, filled on the first UndoStack read.
  /// </summary>
  TransactionCollection undoTransactionsCollection;
   
  /// <summary>
  /// Each read returns a new TransactionCollection built from the cached wrapper. Only the first
  /// read calls native code.
  /// </summary>
  public TransactionCollection UndoStack {
    get {
      if (undoTransactionsCollection == null) {
        undoTransactionsCollection = Native_GetUndoStack();
        undoTransactionsCollection.owner = this;
      }
      return new TransactionCollection(undoTransactionsCollection);
    } 
  }

  TransactionCollection Native_GetUndoStack() {
    TransactionCollection ret = new TransactionCollection(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetUndoStack(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Cache for the redo-stack wrapper, kept separately from the undo cache.
  /// </summary>
  TransactionCollection redoTransactionsCollection;
   
  /// <summary>
  /// Mirrors UndoStack for the redo side: native fetch once, then a new wrapper per read.
  /// </summary>
  public TransactionCollection RedoStack {
    get {
      if (redoTransactionsCollection == null) {
        redoTransactionsCollection = Native_GetRedoStack();
        redoTransactionsCollection.owner = this;
      }
      return new TransactionCollection(redoTransactionsCollection);
    } 
  }

  TransactionCollection Native_GetRedoStack() {
    TransactionCollection ret = new TransactionCollection(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetRedoStack(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum crosses as an int, and the operation comes back as a non-owning wrapper.
  /// </summary>
  public Operation GetOperation(ModelOperation modelOperation) {
    Operation ret = DordeRoNativePINVOKE.makeOperation(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetOperation(swigCPtr, (int)modelOperation), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Cache for the non-owning named-destinations wrapper.
  /// </summary>
  DordeRo.Pdf.Plumbing.PdfNamedDestinationsCollection pdfNamedDestinationsCollection;
   
  /// <summary>
  /// Fetches once, records this model as owner, and then returns a new wrapper built from the cache
  /// on each call.
  /// </summary>
  public DordeRo.Pdf.Plumbing.PdfNamedDestinationsCollection GetNamedDestinations() {
    if (pdfNamedDestinationsCollection == null) {
      pdfNamedDestinationsCollection = Native_GetNamedDestinations();
      pdfNamedDestinationsCollection.owner = this;
    }
    return new DordeRo.Pdf.Plumbing.PdfNamedDestinationsCollection(pdfNamedDestinationsCollection);
  }

  DordeRo.Pdf.Plumbing.PdfNamedDestinationsCollection Native_GetNamedDestinations() {
    DordeRo.Pdf.Plumbing.PdfNamedDestinationsCollection ret = new DordeRo.Pdf.Plumbing.PdfNamedDestinationsCollection(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetNamedDestinations(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Cache for the page-selections wrapper.
  /// </summary>
  PageSelectionsCollection pageSelectionsCollection;
   
  /// <summary>
  /// Unlike GetAllPages, the getter returns the cached instance itself, so every caller shares one
  /// object.
  /// </summary>
  public PageSelectionsCollection PageSelections {
    get {
      if (pageSelectionsCollection == null) {
        pageSelectionsCollection = Native_GetPageSelections();
        pageSelectionsCollection.owner = this;
      }
      return pageSelectionsCollection;
    } 
    // Passes the value's native pointer to native code. The cached wrapper field is left as it
    // was.
    set {
      SetPageSelections(value);
    } 
  }

  PageSelectionsCollection Native_GetPageSelections() {
    PageSelectionsCollection ret = new PageSelectionsCollection(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetPageSelections(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  void SetPageSelections(PageSelectionsCollection value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_SetPageSelections(swigCPtr, PageSelectionsCollection.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Cache for the selection array wrapper.
  /// </summary>
  PagesArray pagesArray;
   
  /// <summary>
  /// The getter returns the shared cached PagesArray. The setter sends a new array to native code
  /// and leaves the cache field untouched.
  /// </summary>
  public PagesArray Selection {
    get {
      if (pagesArray == null) {
        pagesArray = Native_GetSelection();
        pagesArray.owner = this;
      }
      return pagesArray;
    } 
    set {
      SetSelection(value);
    } 
  }

  PagesArray Native_GetSelection() {
    PagesArray ret = new PagesArray(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetSelection(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  void SetSelection(PagesArray value) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_SetSelection(swigCPtr, PagesArray.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

   
  /// <summary>
  /// Read-only property. Each read returns a new owning PageRange, or null when native code gives a
  /// zero pointer.
  /// </summary>
  public PageRange SelectedPageRange {
    get {
      return GetSelectedPageRange();
    } 
  }

  PageRange GetSelectedPageRange() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetSelectedPageRange(swigCPtr);
    PageRange ret = (cPtr == IntPtr.Zero) ? null : new PageRange(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native check over the current selection.
  /// </summary>
  public bool HasSelectedScannedPages() {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_HasSelectedScannedPages(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, so a subclass can run extra steps around the native close. Native code calls it back
  /// through SwigDirectorMethodClose.
  /// </summary>
  public virtual void Close() {
    if (SwigDerivedClassHasMethod("Close", swigMethodTypes17))
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_CloseSwigExplicitPagesModelBase(swigCPtr);
    else
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_Close(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up a string by id. An override supplies the string returned to native code through
  /// SwigDirectorMethodGetResourceString.
  /// </summary>
  public virtual string GetResourceString(string id) {
    string ret = SwigDerivedClassHasMethod("GetResourceString", swigMethodTypes18) ? DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetResourceStringSwigExplicitPagesModelBase(swigCPtr, id) : DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetResourceString(swigCPtr, id);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-virtual native call. Unlike OpenPDF and Save, it does not refresh the memory pressure.
  /// </summary>
  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Protected virtual size hook that native code can call through
  /// SwigDirectorMethodCalcMemorySize. It is separate from GetMemorySize, which the pressure
  /// accounting reads.
  /// </summary>
  protected virtual int CalcMemorySize() {
    int ret = SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes19) ? DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_CalcMemorySizeSwigExplicitPagesModelBase(swigCPtr) : DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_CalcMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares native objects in native code. Equals, by contrast, compares only managed references.
  /// </summary>
  public bool IsEqual(PagesModelBase value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_IsEqual(swigCPtr, PagesModelBase.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native hash value. GetHashCode below does not use it.
  /// </summary>
  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Source of every value stored in nativeSize: read in the constructor and after each OpenPDF and
  /// Save.
  /// </summary>
  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native notification call. It does not touch nativeSize or the GC pressure on the managed side.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read-only page count from native code.
  /// </summary>
  public int PageCount {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_PageCount_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Kept as an alias that forwards to PageCount, with a compiler warning for callers.
  /// </summary>
  [Obsolete("Use PageCount instead.")]
  public int PagesCount {
    get {
      return PageCount;
    } 
  }

  /// <summary>
  /// Native current-page value. The setter passes the int through without range checking.
  /// </summary>
  public int CurrentPage {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_CurrentPage_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_CurrentPage_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Plain int property stored on the native side, readable and writable.
  /// </summary>
  public int ProgressFraction {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_ProgressFraction_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_ProgressFraction_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Raw window handle stored natively. OwnerForm reads and writes its value through this property.
  /// </summary>
  public IntPtr OwnerHandle {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OwnerHandle_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_OwnerHandle_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read-only native flag. It changes only through native operations.
  /// </summary>
  public bool Modified {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_Modified_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Native flag, readable and writable. The managed wrapper adds no checks.
  /// </summary>
  public bool ReadOnly {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_ReadOnly_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_ReadOnly_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read-only flag. GetSinglePDFSource fetches the document itself.
  /// </summary>
  public bool IsSinglePDFSource {
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_IsSinglePDFSource_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Native flag with a public setter.
  /// </summary>
  public bool IsUntitled {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_IsUntitled_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_IsUntitled_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Native flag with a public setter.
  /// </summary>
  public bool UndoDisabled {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_UndoDisabled_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_UndoDisabled_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Native flag with a public setter.
  /// </summary>
  public bool EmptyModelAllowed {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_EmptyModelAllowed_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_EmptyModelAllowed_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Enum stored natively as int. The getter casts whatever int comes back, even one with no named
  /// member.
  /// </summary>
  public DordeRo.Pdf.Repair.RepairResult RepairIssue {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_RepairIssue_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_RepairIssue_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Pdf.Repair.RepairResult)ret;
    } 
  }

  /// <summary>
  /// Same int round-trip as RepairIssue, for the validation-mode enum.
  /// </summary>
  public DordeRo.Plumbing.ValidationMode ClaimedValidationMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_ClaimedValidationMode_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_ClaimedValidationMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return (DordeRo.Plumbing.ValidationMode)ret;
    } 
  }

  /// <summary>
  /// Wraps an existing native pointer. Pressure is measured only for a non-zero pointer when
  /// calcMemSize is true. This constructor does not connect the override delegates, unlike the
  /// public one.
  /// </summary>
  internal PagesModelBase(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        // Example: GetMemorySize returns 2048, so nativeSize becomes 2048 and the GC is told about
        // 2048 extra bytes. A result of 0 adds nothing.
        if ((nativeSize = GetMemorySize()) > 0) System.GC.AddMemoryPressure(nativeSize);
      }
    }
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native code receives a null pointer instead of a
  /// NullReferenceException occurring here.
  /// </summary>
  internal static HandleRef getCPtr(PagesModelBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was not called, because Dispose suppresses finalization.
  /// </summary>
  ~PagesModelBase() {
    Dispose(false);
  }

  /// <summary>
  /// Releases native memory at once and removes this object from the finalizer queue.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on the instance so a concurrent Dispose and finalizer run do not both delete. The
  /// disposing flag does not change what is released.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object is already disposed or never had a native object. Deletion
      // is skipped then.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // The flag is cleared before deleting, so re-entry cannot delete twice.
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_PagesModelBase(swigCPtr);
        }
        // The handle is cleared for non-owning wrappers too, so later calls pass a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Removes exactly the amount that was added and zeroes nativeSize, keeping GC accounting
      // balanced across repeated Dispose calls.
      if (nativeSize > 0) {
        System.GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Returns true only when other is this same instance. Null gives false.
  /// </summary>
  public bool Equals(PagesModelBase other) {
    if (other == null)
      return false;
    if (ReferenceEquals(this, other))
      return true;
    return ReferenceEquals(this, other);
  }

  /// <summary>
  /// Requires the exact same runtime type before comparing references, so a subclass instance never
  /// equals a base instance.
  /// </summary>
  public override bool Equals(object obj) {
    if (obj == null)
      return false;
    if (ReferenceEquals(this, obj))
      return true;
    if (obj.GetType() != GetType())
      return false;
    return Equals((PagesModelBase) obj);
  }

  /// <summary>
  /// Returns 0 for every instance. This stays consistent with Equals, since equal objects are the
  /// same reference.
  /// </summary>
  public override int GetHashCode() {
    return 0;
  }

  /// <summary>
  /// Creates and owns a new native object. It checks for a pending exception from construction,
  /// then connects delegates for any overrides.
  /// </summary>
  public PagesModelBase() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_PagesModelBase(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Runs after the native object exists, because registration needs swigCPtr. GetType() already
    // reports the subclass here.
    SwigDirectorConnect();
  }

  /// <summary>
  /// Reports whether the runtime type overrides the named method. Example: for Sub : PagesModelBase
  /// overriding Close(), the lookup finds Sub.Close, whose DeclaringType Sub is a subclass, so the
  /// result is true. On a plain PagesModelBase the declaring type is the class itself, and the
  /// result is false.
  /// </summary>
  bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance |  System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(PagesModelBase));
  }

    /// <summary>
    /// Creates delegates only for overridden methods. The others stay null, and native code
    /// receives null for them in the connect call.
    /// </summary>
    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("OnModelChanged", swigMethodTypes0))
        swigDelegate0 = new SwigDelegatePagesModelBase_0(SwigDirectorMethodOnModelChanged);
      if (SwigDerivedClassHasMethod("OnPagesChanged", swigMethodTypes1))
        swigDelegate1 = new SwigDelegatePagesModelBase_1(SwigDirectorMethodOnPagesChanged);
      if (SwigDerivedClassHasMethod("OnSaveProgress", swigMethodTypes2))
        swigDelegate2 = new SwigDelegatePagesModelBase_2(SwigDirectorMethodOnSaveProgress);
      if (SwigDerivedClassHasMethod("OnPasswordEntered", swigMethodTypes3))
        swigDelegate3 = new SwigDelegatePagesModelBase_3(SwigDirectorMethodOnPasswordEntered);
      if (SwigDerivedClassHasMethod("OnOfferPasswordPrompt", swigMethodTypes4))
        swigDelegate4 = new SwigDelegatePagesModelBase_4(SwigDirectorMethodOnOfferPasswordPrompt);
      if (SwigDerivedClassHasMethod("OnThumbnailChanged", swigMethodTypes5))
        swigDelegate5 = new SwigDelegatePagesModelBase_5(SwigDirectorMethodOnThumbnailChanged);
      if (SwigDerivedClassHasMethod("OnRepairFailed", swigMethodTypes6))
        swigDelegate6 = new SwigDelegatePagesModelBase_6(SwigDirectorMethodOnRepairFailed);
      if (SwigDerivedClassHasMethod("Initialize", swigMethodTypes7))
        swigDelegate7 = new SwigDelegatePagesModelBase_7(SwigDirectorMethodInitialize);
      if (SwigDerivedClassHasMethod("InsertRange", swigMethodTypes8))
        swigDelegate8 = new SwigDelegatePagesModelBase_8(SwigDirectorMethodInsertRange__SWIG_0);
      if (SwigDerivedClassHasMethod("InsertRange", swigMethodTypes9))
        swigDelegate9 = new SwigDelegatePagesModelBase_9(SwigDirectorMethodInsertRange__SWIG_1);
      if (SwigDerivedClassHasMethod("InsertRange", swigMethodTypes10))
        swigDelegate10 = new SwigDelegatePagesModelBase_10(SwigDirectorMethodInsertRange__SWIG_2);
      if (SwigDerivedClassHasMethod("OpenPDF", swigMethodTypes11))
        swigDelegate11 = new SwigDelegatePagesModelBase_11(SwigDirectorMethodOpenPDF__SWIG_0);
      if (SwigDerivedClassHasMethod("OpenPDF", swigMethodTypes12))
        swigDelegate12 = new SwigDelegatePagesModelBase_12(SwigDirectorMethodOpenPDF__SWIG_1);
      if (SwigDerivedClassHasMethod("OpenPDF", swigMethodTypes13))
        swigDelegate13 = new SwigDelegatePagesModelBase_13(SwigDirectorMethodOpenPDF__SWIG_2);
      if (SwigDerivedClassHasMethod("GetThumbnailDpi", swigMethodTypes14))
        swigDelegate14 = new SwigDelegatePagesModelBase_14(SwigDirectorMethodGetThumbnailDpi);
      if (SwigDerivedClassHasMethod("SetThumbnailDpi", swigMethodTypes15))
        swigDelegate15 = new SwigDelegatePagesModelBase_15(SwigDirectorMethodSetThumbnailDpi);
      if (SwigDerivedClassHasMethod("CreateImageDocument", swigMethodTypes16))
        swigDelegate16 = new SwigDelegatePagesModelBase_16(SwigDirectorMethodCreateImageDocument);
      if (SwigDerivedClassHasMethod("Close", swigMethodTypes17))
        swigDelegate17 = new SwigDelegatePagesModelBase_17(SwigDirectorMethodClose);
      if (SwigDerivedClassHasMethod("GetResourceString", swigMethodTypes18))
        swigDelegate18 = new SwigDelegatePagesModelBase_18(SwigDirectorMethodGetResourceString);
      if (SwigDerivedClassHasMethod("CalcMemorySize", swigMethodTypes19))
        swigDelegate19 = new SwigDelegatePagesModelBase_19(SwigDirectorMethodCalcMemorySize);
      // Passes all twenty delegate slots in a fixed order matching swigMethodTypes0 to 19 and the
      // SwigDelegatePagesModelBase_0 to 19 types.
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PagesModelBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15, swigDelegate16, swigDelegate17, swigDelegate18, swigDelegate19);
    }

  /// <summary>
  /// Native callback bridge. The args pointer is wrapped as owner and disposed by using once
  /// OnModelChanged returns.
  /// </summary>
  private void SwigDirectorMethodOnModelChanged(IntPtr args) {
    using (ModelChangedEventArgs eArgs = new ModelChangedEventArgs(args, true)) OnModelChanged(eArgs);
  }

  /// <summary>
  /// Same wrap-call-dispose pattern as the model-changed bridge, for page-list changes.
  /// </summary>
  private void SwigDirectorMethodOnPagesChanged(IntPtr args) {
    using (PagesChangedEventArgs eArgs = new PagesChangedEventArgs(args, true)) OnPagesChanged(eArgs);
  }

  /// <summary>
  /// Wraps the native args as owner and disposes them after OnSaveProgress returns.
  /// </summary>
  private void SwigDirectorMethodOnSaveProgress(IntPtr args) {
    using (SaveProgressEventArgs eArgs = new SaveProgressEventArgs(args, true)) OnSaveProgress(eArgs);
  }

  /// <summary>
  /// Wraps the native args as owner, calls OnPasswordEntered, and disposes the wrapper after the
  /// call.
  /// </summary>
  private void SwigDirectorMethodOnPasswordEntered(IntPtr args) {
    using (PasswordEnteredEventArgs eArgs = new PasswordEnteredEventArgs(args, true)) OnPasswordEntered(eArgs);
  }

  /// <summary>
  /// Same owning wrap-and-dispose pattern, for the password-prompt hook.
  /// </summary>
  private void SwigDirectorMethodOnOfferPasswordPrompt(IntPtr args) {
    using (OfferPasswordEventArgs eArgs = new OfferPasswordEventArgs(args, true)) OnOfferPasswordPrompt(eArgs);
  }

  /// <summary>
  /// Same owning wrap-and-dispose pattern, for thumbnail changes.
  /// </summary>
  private void SwigDirectorMethodOnThumbnailChanged(IntPtr args) {
    using (ThumbnailChangedEventArgs eArgs = new ThumbnailChangedEventArgs(args, true)) OnThumbnailChanged(eArgs);
  }

  /// <summary>
  /// Same owning wrap-and-dispose pattern, for repair failures.
  /// </summary>
  private void SwigDirectorMethodOnRepairFailed(IntPtr args) {
    using (RepairFailedEventArgs eArgs = new RepairFailedEventArgs(args, true)) OnRepairFailed(eArgs);
  }

  /// <summary>
  /// The document wrapper is owning and disposed after Initialize, so the override may use it only
  /// during the call.
  /// </summary>
  private void SwigDirectorMethodInitialize(IntPtr document) {
    using (DordeRo.Pdf.PdfDocument tempdocument = new DordeRo.Pdf.PdfDocument(document, true)) Initialize(tempdocument);
  }

  /// <summary>
  /// Unlike the event bridges, the collection is wrapped with ownership false and not disposed, so
  /// the native collection stays with its caller.
  /// </summary>
  private void SwigDirectorMethodInsertRange__SWIG_0(int position, IntPtr collection) {
    InsertRange(position, new IPageSourcesCollection(collection, false));
  }

  /// <summary>
  /// Non-owning wrapper over the native page-holders collection, passed to the second InsertRange
  /// overload.
  /// </summary>
  private void SwigDirectorMethodInsertRange__SWIG_1(int insert, IntPtr collection) {
    InsertRange(insert, new IPageHoldersCollection(collection, false));
  }

  /// <summary>
  /// Wraps the file list without ownership and forwards the flag unchanged.
  /// </summary>
  private void SwigDirectorMethodInsertRange__SWIG_2(int position, IntPtr pageFiles, bool preferPdfAWhenCreating) {
    InsertRange(position, new StringsArray(pageFiles, false), preferPdfAWhenCreating);
  }

  /// <summary>
  /// The custom marshaler turns the native string argument into a managed string before OpenPDF is
  /// called.
  /// </summary>
  private void SwigDirectorMethodOpenPDF__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.ConstStringMarshaler))]  string pdfPath) {
    OpenPDF(pdfPath);
  }

  /// <summary>
  /// Both string arguments go through the same marshaler before the two-argument OpenPDF is called.
  /// </summary>
  private void SwigDirectorMethodOpenPDF__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.ConstStringMarshaler))]  string pdfPath, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.ConstStringMarshaler))]  string attemptPassword) {
    OpenPDF(pdfPath, attemptPassword);
  }

  /// <summary>
  /// The two ints from native code are cast back to their enum types before calling the
  /// four-argument OpenPDF.
  /// </summary>
  private void SwigDirectorMethodOpenPDF__SWIG_2([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.ConstStringMarshaler))]  string pdfPath, int permissionsRequired, int authenticationRequired, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.ConstStringMarshaler))]  string attemptPassword) {
    OpenPDF(pdfPath, (DordeRo.Pdf.AccessPermissions)permissionsRequired, (DordeRo.Pdf.AuthenticationModeType)authenticationRequired, attemptPassword);
  }

  /// <summary>
  /// Returns the override's value to native code unchanged.
  /// </summary>
  private int SwigDirectorMethodGetThumbnailDpi() {
    return GetThumbnailDpi();
  }

  /// <summary>
  /// Forwards the native value to the SetThumbnailDpi override.
  /// </summary>
  private void SwigDirectorMethodSetThumbnailDpi(int value) {
    SetThumbnailDpi(value);
  }

  /// <summary>
  /// Bridge for CreateImageDocument. The holders collection is wrapped without ownership, and the
  /// result is handed back as a raw pointer.
  /// </summary>
  private IntPtr SwigDirectorMethodCreateImageDocument(IntPtr pdfPageHolders) {
    return new Func<IntPtr>(() => {
        DordeRo.Pdf.PdfDocument doc_ret = CreateImageDocument(new ImagePageHoldersCollection(pdfPageHolders, false));
        // A null document from the override becomes a zero pointer for native code.
        if (doc_ret == null) return IntPtr.Zero;
        // Detaching takes the pointer out of the wrapper, so the Dispose that follows leaves the
        // native document alone and native code receives it.
        IntPtr cPtr_ret = doc_ret.DetachNativeHandle();
        doc_ret.Dispose();
        return cPtr_ret;
      }).Invoke();
  }

  private void SwigDirectorMethodClose() {
    Close();
  }

  /// <summary>
  /// The returned string goes back to native code through TempStringMarshaler, and the id argument
  /// arrives through ConstStringMarshaler.
  /// </summary>
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.TempStringMarshaler))]
  private string SwigDirectorMethodGetResourceString([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.ConstStringMarshaler))]  string id) {
    return GetResourceString(id);
  }

  /// <summary>
  /// Lets native code query the managed CalcMemorySize override.
  /// </summary>
  private int SwigDirectorMethodCalcMemorySize() {
    return CalcMemorySize();
  }

  /// <summary>
  /// Parameter signatures for the reflection lookups, one array per overridable method, in the same
  /// order as the delegate slots.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ModelChangedEventArgs) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(PagesChangedEventArgs) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(SaveProgressEventArgs) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(PasswordEnteredEventArgs) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(OfferPasswordEventArgs) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(ThumbnailChangedEventArgs) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(RepairFailedEventArgs) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(DordeRo.Pdf.PdfDocument) };
  /// <summary>
  /// Indices 8 to 10 separate the three InsertRange overloads, which share a name but differ in
  /// parameter types.
  /// </summary>
  private static Type[] swigMethodTypes8 = new Type[] { typeof(int), typeof(IPageSourcesCollection) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(int), typeof(IPageHoldersCollection) };
  private static Type[] swigMethodTypes10 = new Type[] { typeof(int), typeof(StringsArray), typeof(bool) };
  /// <summary>
  /// Indices 11 to 13 separate the three OpenPDF overloads.
  /// </summary>
  private static Type[] swigMethodTypes11 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes12 = new Type[] { typeof(string), typeof(string) };
  private static Type[] swigMethodTypes13 = new Type[] { typeof(string), typeof(DordeRo.Pdf.AccessPermissions), typeof(DordeRo.Pdf.AuthenticationModeType), typeof(string) };
  /// <summary>
  /// Empty arrays select the parameterless overloads: GetThumbnailDpi here, Close at 17 and
  /// CalcMemorySize at 19.
  /// </summary>
  private static Type[] swigMethodTypes14 = new Type[] {  };
  private static Type[] swigMethodTypes15 = new Type[] { typeof(int) };
  private static Type[] swigMethodTypes16 = new Type[] { typeof(ImagePageHoldersCollection) };
  private static Type[] swigMethodTypes17 = new Type[] {  };
  private static Type[] swigMethodTypes18 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes19 = new Type[] {  };

    /// <summary>
    /// Native code calls these delegate types with the C calling convention. Each matches one
    /// bridge method's signature.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_0(IntPtr args);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_1(IntPtr args);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_2(IntPtr args);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_3(IntPtr args);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_4(IntPtr args);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_5(IntPtr args);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_6(IntPtr args);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_7(IntPtr document);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_8(int position, IntPtr collection);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_9(int insert, IntPtr collection);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_10(int position, IntPtr pageFiles, bool preferPdfAWhenCreating);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_11([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.ConstStringMarshaler))]  string pdfPath);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_12([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.ConstStringMarshaler))]  string pdfPath, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.ConstStringMarshaler))]  string attemptPassword);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_13([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.ConstStringMarshaler))]  string pdfPath, int permissionsRequired, int authenticationRequired, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.ConstStringMarshaler))]  string attemptPassword);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate int SwigDelegatePagesModelBase_14();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_15(int value);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate IntPtr SwigDelegatePagesModelBase_16(IntPtr pdfPageHolders);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void SwigDelegatePagesModelBase_17();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.TempStringMarshaler))]
    internal delegate string SwigDelegatePagesModelBase_18([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(DordeRo.Interop.ConstStringMarshaler))]  string id);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate int SwigDelegatePagesModelBase_19();

  /// <summary>
  /// Delegates are kept in fields so they stay reachable, and are not collected, while native code
  /// holds function pointers to them.
  /// </summary>
  private SwigDelegatePagesModelBase_0 swigDelegate0;
  private SwigDelegatePagesModelBase_1 swigDelegate1;
  private SwigDelegatePagesModelBase_2 swigDelegate2;
  private SwigDelegatePagesModelBase_3 swigDelegate3;
  private SwigDelegatePagesModelBase_4 swigDelegate4;
  private SwigDelegatePagesModelBase_5 swigDelegate5;
  private SwigDelegatePagesModelBase_6 swigDelegate6;
  private SwigDelegatePagesModelBase_7 swigDelegate7;
  private SwigDelegatePagesModelBase_8 swigDelegate8;
  private SwigDelegatePagesModelBase_9 swigDelegate9;
  private SwigDelegatePagesModelBase_10 swigDelegate10;
  private SwigDelegatePagesModelBase_11 swigDelegate11;
  private SwigDelegatePagesModelBase_12 swigDelegate12;
  private SwigDelegatePagesModelBase_13 swigDelegate13;
  private SwigDelegatePagesModelBase_14 swigDelegate14;
  private SwigDelegatePagesModelBase_15 swigDelegate15;
  private SwigDelegatePagesModelBase_16 swigDelegate16;
  private SwigDelegatePagesModelBase_17 swigDelegate17;
  private SwigDelegatePagesModelBase_18 swigDelegate18;
  private SwigDelegatePagesModelBase_19 swigDelegate19;
}

}
