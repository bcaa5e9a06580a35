/*
 * A managed wrapper around a native initial-view object held through a handle: every property and
 * method forwards to a DordeRoNativePINVOKE entry point and then rethrows any exception the native
 * call left pending. The constructor records whether this wrapper owns the native object and
 * reports its native size to the garbage collector as memory pressure. Dispose, called directly or
 * from the finalizer, deletes the native object only when owned, clears the handle and removes
 * that pressure. Equality and hashing are also decided natively, with the hash cached in a field.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// This is set for a "GoTo" action that defines the app's initial state when
/// the document is opened
/// </summary>
public class InitialView : System.IEquatable<InitialView>, System.IDisposable {
  /// <summary>
  /// Handle to the native object; HandleRef keeps this wrapper reachable for the length of each
  /// native call. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; it is cleared before the delete so
  /// a later Dispose skips the delete.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Bytes added as GC memory pressure; Dispose removes pressure only when this is above zero, so
  /// it matches what the constructor added.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Cached hash, where 0 means not yet fetched.
  /// </summary>
  private int hashCode;

  internal InitialView(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);

    // The size is asked for only when the pointer is non-zero and calcMemSize is true, and
    // pressure is added only for a positive size; otherwise nativeSize stays at or below zero and
    // Dispose removes nothing.
    if (IntPtr.Zero != cPtr && calcMemSize == true &&
      (nativeSize = GetMemorySize()) > 0) {
      GC.AddMemoryPressure(nativeSize);
    }
  }

  internal static HandleRef getCPtr(InitialView obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer instead of the
    // code throwing here.
    return obj == null ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InitialView() {
    // Passes false to signal a finalizer call; the native object is still released if Dispose was
    // never called.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressed after the release so the finalizer does not run Dispose a second time.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Calls to Dispose on the same wrapper run one at a time, so the owned native delete runs at
    // most once.
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // A non-owning wrapper only drops its handle and leaves the native object alive.
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_InitialView(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Pressure is removed whether or not the object was owned, because the constructor added it
      // without checking ownership.
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// Get whether the initial view is the default for the specified model
  /// </summary>
  public bool GetIsDefault(PagesModelBase model) {
    // The model is converted with PagesModelBase.getCPtr, so a null model reaches the native side
    // as a zero pointer.
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_GetIsDefault(swigCPtr, PagesModelBase.getCPtr(model));
    // The native side records a failure instead of throwing across the boundary; this check turns
    // it into a managed exception after each call, and every native call below does the same.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Equals(InitialView other) {
    // The comparisons cast to object so they test references and do not re-enter the overloaded ==
    // operator.
    if ((object)other == null){
      return false;
    }
    if ((object)this == other) {
      return true;
    }

    // Calls the == operator, which with two non-null operands asks the native IsEqual.
    return this == other;
  }

  public override bool Equals(object obj) {
    if (obj == null) {
      return false;
    }
    if ((object)this == obj) {
      return true;
    }
    // Requires the exact same runtime type, so an instance of a derived class never equals an
    // InitialView through this overload.
    if (obj.GetType() != GetType()) {
      return false;
    }

    return Equals((InitialView)obj);
  }

  public override int GetHashCode() {
    // A native hash that is itself 0 cannot be told apart from "not fetched", so in that case the
    // native call is repeated every time.
    if (hashCode == 0)
      hashCode = GetNativeHashCode();
    return hashCode;
  }

  public static bool operator ==(InitialView obj1, InitialView obj2) {
    // Two nulls are equal, and one null against a non-null is unequal; only two non-null operands
    // reach the native comparison.
    if ((object)obj1 == null) {
      return (object)obj2 == null;
    }
    if ((object)obj2 == null) {
      return false;
    }

    return obj1.IsEqual(obj2);
  }

  public static bool operator !=(InitialView obj1, InitialView obj2) {
    // Written as the negation of == so the two operators always agree.
    return !(obj1 == obj2);
  }

  private bool IsEqual(InitialView value) {
    // Native value comparison; a null argument is passed as a zero handle through getCPtr.
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_IsEqual(swigCPtr, InitialView.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Used by the constructor to size the GC memory pressure.
  /// </summary>
  internal int GetMemorySize() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    // Only notifies the native side; nativeSize and the pressure added at construction stay as
    // they were.
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Modified {
    set {
      // Stored only natively; no managed copy exists, so a get always returns the native state.
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_Modified_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_Modified_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The boolean display flags from here to ResizeWindowToInitialPage keep no managed state, so
  /// each get and set is a native round trip.
  /// </summary>
  public bool HideMenuBar {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_HideMenuBar_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_HideMenuBar_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool HideToolBars {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_HideToolBars_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_HideToolBars_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool HideWindowControls {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_HideWindowControls_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_HideWindowControls_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool CenterWindowOnScreen {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_CenterWindowOnScreen_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_CenterWindowOnScreen_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool DisplayDocumentTitle {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_DisplayDocumentTitle_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_DisplayDocumentTitle_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool OpenInFullScreenMode {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_OpenInFullScreenMode_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_OpenInFullScreenMode_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool ResizeWindowToInitialPage {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_ResizeWindowToInitialPage_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_ResizeWindowToInitialPage_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public NavigationTab NavigationTab {
    set {
      // The enum crosses the native boundary as its int value.
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_NavigationTab_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The native int is cast back without checking, so a value outside the NavigationTab members
      // still returns without an error.
      NavigationTab ret = (NavigationTab)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_NavigationTab_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PageMagnification Magnification {
    set {
      // Passed and returned as int, in the same way as NavigationTab.
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_Magnification_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      PageMagnification ret = (PageMagnification)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_Magnification_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PageLayout InitialPageLayout {
    set {
      // Converted between PageLayout and int in the same way.
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_InitialPageLayout_set(swigCPtr, (int)value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      PageLayout ret = (PageLayout)DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_InitialPageLayout_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int OpenToPageTargetID {
    set {
      // The ID is passed through unchanged; no range check is done here.
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_OpenToPageTargetID_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_OpenToPageTargetID_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double Percent {
    set {
      // The double is passed straight to the native setter with no bounds check on this side.
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_Percent_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_InitialView_Percent_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}
}
