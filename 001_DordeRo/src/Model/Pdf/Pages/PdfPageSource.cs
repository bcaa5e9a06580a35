/*
 * Wraps a native PDF page source and exposes its password, temporary path, document and repair
 * status to managed code. Instances come from CreateSource or DynamicCast, and each takes
 * ownership of the returned pointer and reports its native memory size to the garbage collector.
 * The class keeps its own handle alongside the IPageSource base handle. Dispose releases this
 * class's native object, then disposes the base, then removes the memory pressure it added.
 */
namespace DordeRo.Model.Pdf.Pages {
  using System;
  using System.Runtime.InteropServices;
  using DordeRo;

  public class PdfPageSource : IPageSource {
    /// <summary>
    /// Hides the base handle. This one points at the derived native object, while the base receives
    /// the upcast pointer.
    /// </summary>
    internal new HandleRef swigCPtr;
    /// <summary>
    /// Ownership of the derived native object, tracked apart from whatever the base tracks, and
    /// cleared before the delete so it happens once.
    /// </summary>
    private bool swigCMemOwnDerived;
    /// <summary>
    /// Bytes reported to GC.AddMemoryPressure, kept so the same amount is removed on dispose; zero
    /// means nothing was reported.
    /// </summary>
    private int nativeSize = 0;

    /// <summary>
    /// The base gets the upcast pointer first. Memory size is measured only for a non-zero pointer
    /// when calcMemSize is true, and only a positive size adds pressure.
    /// </summary>
    internal PdfPageSource(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize=true) : base(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSource_SWIGSmartPtrUpcast(cPtr), true, false) {
      swigCMemOwnDerived = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
      if(IntPtr.Zero != cPtr && calcMemSize) {
        if((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }

    }

    internal static new HandleRef getCPtr(PdfPageSource obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Frees the derived native object, then calls base.Dispose, then removes memory pressure and
    /// zeroes nativeSize, so the amount added in the constructor is removed only once.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnDerived) {
            swigCMemOwnDerived = false;
            DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_PdfPageSource(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
        if (nativeSize > 0) {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        }
      }
    }

    /// <summary>
    /// Returns null when the native side yields a zero pointer; the permissions enum is passed as
    /// its int value. A pending native error is rethrown after the wrapper has been built.
    /// </summary>
    public static PdfPageSource CreateSource(string originalPath, string tempCopyPath, PagesModelBase model, string password, DordeRo.Pdf.AccessPermissions permissionsRequired) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSource_CreateSource(originalPath, tempCopyPath, PagesModelBase.getCPtr(model), password, (int)permissionsRequired);
      PdfPageSource ret = (cPtr == IntPtr.Zero) ? null : new PdfPageSource(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string Password {
      get {
        return GetPassword();
      }
    }

    /// <summary>
    /// Also checks for a pending exception before the call, so an earlier unreported native error
    /// surfaces here and does not go with this call's result.
    /// </summary>
    private string GetPassword() {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSource_GetPassword(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    internal string GetTempPath() {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      string ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSource_GetTempPath(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    internal DordeRo.Pdf.PdfDocument Document {
      get {
        return GetDocument();
      }
    }

    /// <summary>
    /// Each read of Document builds a new PdfDocument wrapper around the returned pointer, so
    /// repeated reads give distinct objects.
    /// </summary>
    private DordeRo.Pdf.PdfDocument GetDocument() {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSource_GetDocument(swigCPtr);
      DordeRo.Pdf.PdfDocument ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Pdf.PdfDocument(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns null when the native cast yields a zero pointer, which lets callers test whether an
    /// IPageSource is a PdfPageSource.
    /// </summary>
    internal static PdfPageSource DynamicCast(IPageSource value) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSource_DynamicCast(IPageSource.getCPtr(value));
      PdfPageSource ret = (cPtr == IntPtr.Zero) ? null : new PdfPageSource(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool WasRepaired {
      set {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSource_WasRepaired_set(swigCPtr, value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }
      get {
        bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSource_WasRepaired_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The enum crosses to native code as an int both ways, so a native value matching no member
    /// comes back as an unnamed RepairResult.
    /// </summary>
    public DordeRo.Pdf.Repair.RepairResult RepairIssue {
      set {
        DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSource_RepairIssue_set(swigCPtr, (int)value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }
      get {
        int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageSource_RepairIssue_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return (DordeRo.Pdf.Repair.RepairResult)ret;
      } 
    }

  }

}
