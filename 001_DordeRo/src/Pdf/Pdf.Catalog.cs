/*
 * Wraps a native PDF catalog object in a managed class. Each member forwards to a
 * DordeRoNativePINVOKE entry point with the held pointer, then throws any exception the native
 * side left pending before returning. The constructor hands an upcast pointer to the base but
 * keeps the derived pointer and its ownership flag here. It also reports the native object's size
 * to the GC as memory pressure. Four getters re-measure that size after their native call and swap
 * the reported pressure, so it follows whatever size the object reports afterwards. Dispose
 * deletes the native object if owned and withdraws the pressure.
 */
using System;
using System.Runtime.InteropServices;

using System.Security;
using DordeRo.Plumbing;

namespace DordeRo.Pdf {
  public class Catalog : global::DordeRo.Plumbing.ICatalog {
    /// <summary>
    /// Pointer to the derived native object that every wrapper below passes to native code; Dispose
    /// sets it to a zero handle.
    /// </summary>
    private HandleRef swigCPtr;
    private bool swigCMemOwnDerived;
    /// <summary>
    /// Bytes last reported through GC.AddMemoryPressure; 0 means nothing is outstanding and there
    /// is nothing to remove.
    /// </summary>
    private int nativeSize;

    /// <summary>
    /// The base receives the upcast pointer, while this class keeps the original pointer and its
    /// own ownership flag for delete_DordeRo_Pdf_Catalog.
    /// </summary>
    internal Catalog(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_SWIGSmartPtrUpcast(cPtr), true, false) {
      swigCMemOwnDerived = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
      
      // A zero pointer skips measuring, so nativeSize stays 0 and Dispose later has no pressure to
      // withdraw.
      if (IntPtr.Zero != cPtr) {
          if (calcMemSize)
          {
            // Only a positive size is reported. Dispose and the getters below remove exactly the
            // stored amount, which keeps additions and removals balanced.
            if ((nativeSize = GetMemorySize()) > 0)
            {
              GC.AddMemoryPressure(nativeSize);
            }
          }
      }
	}

    internal static HandleRef getCPtr(Catalog obj) {
      // A null wrapper maps to a zero handle, so native code receives a null pointer instead of a
      // NullReferenceException being raised here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // Locking on the instance serialises concurrent Dispose calls, so the delete and the
      // pressure removal each happen at most once.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnDerived) {
            // The flag is cleared before the delete call, so a second Dispose cannot delete the
            // same native object again.
            swigCMemOwnDerived = false;
            DordeRoNativePINVOKE.delete_DordeRo_Pdf_Catalog(swigCPtr);
          }
          // The handle is zeroed even when this wrapper did not own the object, so it no longer
          // refers to the native catalog.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
        if (nativeSize > 0)
        {
          GC.RemoveMemoryPressure((long)nativeSize);
          // Reset so a repeated Dispose removes nothing more from the GC's count.
          nativeSize = 0;
        }
      }
    }

    public override int CurrentPage {
      get {
          return GetCurrentPage();
      }
      set {
          SetCurrentPage(value);
      }
    } 
    
    private int GetCurrentPage() {
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_GetCurrentPage(swigCPtr);
      // A native failure is stored as a pending exception; this check retrieves and throws it as a
      // managed exception. Every wrapper below repeats this step right after its native call.
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 

    public override IPagesCollection Pages {
      get {
          return GetPages();
      }
    }
    
    private IPagesCollection GetPages() {
      IntPtr cPtrRet = DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_GetPages(swigCPtr);
      // Pressure is swapped rather than added. If 4096 bytes were reported and GetMemorySize now
      // returns 6144, then 4096 is removed and 6144 added, leaving the GC tracking 6144.
      // GetOpenAction, GetOutlines and GetOptionalContentProperties use the same sequence.
      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure((long)nativeSize);
      }
      if ((nativeSize = GetMemorySize()) > 0)
      {
        GC.AddMemoryPressure((long)nativeSize);
      }
      // A zero pointer yields null; otherwise the collection is constructed with true for its
      // second argument.
      IPagesCollection ret = (cPtrRet == IntPtr.Zero) ? null : new IPagesCollection(cPtrRet, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 

    public static ICatalog Create(PdfDocument doc) {
      ICatalog ret = DordeRoNativePINVOKE.makeICatalog(DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_Create(PdfDocument.getCPtr(doc)), false);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void SetCurrentPage(int value) {
      DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_SetCurrentPage(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 

    public global::DordeRo.Pdf.Plumbing.PdfDictionary Dests {
      get {
          return GetDests();
      }
    }
    
    private global::DordeRo.Pdf.Plumbing.PdfDictionary GetDests() {
      global::DordeRo.Pdf.Plumbing.PdfDictionary ret = DordeRoNativePINVOKE.makePdfDictionary(DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_GetDests(swigCPtr), false);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 

    public global::DordeRo.Pdf.Plumbing.PdfDictionary Names {
      get {
          return GetNames();
      }
    }
    
    private global::DordeRo.Pdf.Plumbing.PdfDictionary GetNames() {
      global::DordeRo.Pdf.Plumbing.PdfDictionary ret = DordeRoNativePINVOKE.makePdfDictionary(DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_GetNames(swigCPtr), false);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 

    public ViewerPreferences GetViewerPreferences() {
      // The parameterless overload uses its own native entry, while the overload below passes
      // create through. Both return null when the native side yields a zero pointer.
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_GetViewerPreferences__SWIG_0(swigCPtr);
      ViewerPreferences ret = (cPtr == IntPtr.Zero) ? null : new ViewerPreferences(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public ViewerPreferences GetViewerPreferences(bool create) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_GetViewerPreferences__SWIG_1(swigCPtr, create);
      ViewerPreferences ret = (cPtr == IntPtr.Zero) ? null : new ViewerPreferences(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 

    public void RemoveViewerPreferences() {
      DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_RemoveViewerPreferences(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public global::DordeRo.Pdf.Plumbing.PdfItem OpenAction {
      get {
          return GetOpenAction();
      }
      set {
          SetOpenAction(value);
      }
    } 
    
    private global::DordeRo.Pdf.Plumbing.PdfItem GetOpenAction() {
      IntPtr cPtrRet = DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_GetOpenAction(swigCPtr);
      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure((long)nativeSize);
      }
      if ((nativeSize = GetMemorySize()) > 0)
      {
        GC.AddMemoryPressure((long)nativeSize);
      }
      // Unlike the neighbouring getters, there is no zero check here; a zero pointer goes straight
      // to makePdfItem.
      global::DordeRo.Pdf.Plumbing.PdfItem ret = DordeRoNativePINVOKE.makePdfItem(cPtrRet, false);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 

    private void SetOpenAction(global::DordeRo.Pdf.Plumbing.PdfItem value) {
      DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_SetOpenAction(swigCPtr, global::DordeRo.Pdf.Plumbing.PdfItem.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 

    public global::DordeRo.Pdf.Plumbing.PdfOutlines Outlines {
      get {
          return GetOutlines();
      }
    }
    
    private global::DordeRo.Pdf.Plumbing.PdfOutlines GetOutlines() {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_GetOutlines(swigCPtr);
      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure((long)nativeSize);
      }
      if ((nativeSize = GetMemorySize()) > 0)
      {
        GC.AddMemoryPressure((long)nativeSize);
      }
      global::DordeRo.Pdf.Plumbing.PdfOutlines ret = (cPtr == IntPtr.Zero) ? null : new global::DordeRo.Pdf.Plumbing.PdfOutlines(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 

    public OptionalContentProperties OptionalContentProperties {
      get {
          return GetOptionalContentProperties();
      }
    } 
    
    private OptionalContentProperties GetOptionalContentProperties() {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_GetOptionalContentProperties(swigCPtr);
      if (nativeSize > 0)
      {
        GC.RemoveMemoryPressure((long)nativeSize);
      }
      if ((nativeSize = GetMemorySize()) > 0)
      {
        GC.AddMemoryPressure((long)nativeSize);
      }
      OptionalContentProperties ret = (cPtr == IntPtr.Zero) ? null : new OptionalContentProperties(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string Version {
      get {
          return GetVersion();
      }
    }
    
    private string GetVersion() {
      string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_GetVersion(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 

    public string Type {
      get {
          return GetType();
      }
    }
    
    private string GetType() {
      string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_GetType(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    internal void Emit(global::System.Xml.XmlWriter xmlWriter) {
      // GCHandle.Alloc without a type creates a Normal handle. It keeps the writer reachable while
      // native code holds the IntPtr, but does not pin it in memory.
      GCHandle pinWriter = GCHandle.Alloc(xmlWriter);
      try {
        DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_Emit(swigCPtr, (IntPtr)pinWriter);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      } finally {
        // Freed in finally, so a native failure or a thrown pending exception cannot leak the
        // handle.
        pinWriter.Free();
      }
    }

    internal static Catalog DynamicCast(global::DordeRo.Plumbing.ICatalog value) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_DynamicCast(global::DordeRo.Plumbing.ICatalog.getCPtr(value));
      // A failed native cast returns zero and yields null. A successful cast builds a Catalog that
      // owns and measures the pointer, so disposing the result deletes the native object.
      Catalog ret = (cPtr == IntPtr.Zero) ? null : new Catalog(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public bool IsTagged {
      get {
          var ret = DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_IsTagged_get(swigCPtr);
          if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
          return ret;
      }
    }

    public PageLayout PageLayout {
        get {
          var layoutInt = DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_PageLayout_get(swigCPtr);
          if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
          // The cast does not validate. A native value outside the PageLayout members comes back
          // as an unnamed enum value, and the PageMode getter behaves the same way.
          return (PageLayout)layoutInt;
        }
        set
        {
          // The enum's integer is sent as is, with no range check; the PageMode setter does the
          // same.
          DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_PageLayout_set(swigCPtr, (int)value);
          if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }
    }

    public PageMode PageMode {
      get {
        var modeInt = DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_PageMode_get(swigCPtr);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        return (PageMode)modeInt;
      }
      set
      {
        DordeRoNativePINVOKE.DordeRo_Pdf_Catalog_PageMode_set(swigCPtr, (int)value);
        if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      }
    }
  
  }
}
