/*
 * Wraps a native outline-item object in a managed PdfDictionary subclass, and each getter reads
 * from it on demand instead of caching anything. Every getter calls one native entry point and
 * rethrows any pending native exception before returning. Outline links (First, Next, Last, Prev)
 * become fresh owning wrappers or null, so Parent, Dest and A go through factory calls instead.
 * The internal constructor and Dispose come as a pair. The constructor records ownership and adds
 * GC memory pressure, and Dispose deletes the native object and removes that pressure again.
 */
namespace DordeRo.Pdf.Plumbing {
using System;
using System.Runtime.InteropServices;
using System.Xml;
using System.Security;

public class PdfOutlineItem : PdfDictionary {
  /// <summary>
  /// Handle to the derived native pointer. The base class receives its own upcast pointer in the
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// repeated Dispose deletes nothing.
  /// </summary>
  private bool swigCMemOwnDerived;
  /// <summary>
  /// Bytes reported to the GC as memory pressure. It stays 0 when the pointer is zero, calcMemSize
  /// is false or GetMemorySize returns 0 or less.
  /// </summary>
  private int nativeSize;

  /// <summary>
  /// The base gets the pointer upcast to its own type, with arguments true and false. Ownership of
  /// the derived pointer is tracked here in swigCMemOwnDerived.
  /// </summary>
  internal PdfOutlineItem(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
      if (IntPtr.Zero != cPtr) if (calcMemSize) if ((nativeSize = GetMemorySize()) > 0) GC.AddMemoryPressure(nativeSize);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer instead of the
  /// managed call failing.
  /// </summary>
  internal static HandleRef getCPtr(PdfOutlineItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps concurrent Dispose calls from both deleting the native object or both removing
  /// the memory pressure.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfOutlineItem(swigCPtr);
        }
        // The handle is cleared even when not owned, so later getters pass a zero pointer instead
        // of a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      // Zeroing nativeSize after removal keeps the pressure from being removed twice.
      if (nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        nativeSize = 0;
      }
    }
  }

  /// <summary>
  /// The new native item is owned by this wrapper and its size is reported to the GC. Any exception
  /// raised inside the native constructor surfaces only through the pending check.
  /// </summary>
  public PdfOutlineItem(PdfDocument pdfDocument) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfOutlineItem(PdfDocument.getCPtr(pdfDocument)), true, true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfItem Parent {
    get {
      return getParent();
    }
  }

  private PdfItem getParent() {
    // The second argument of makePdfItem is false, unlike the `true` ownership passed when
    // wrapping outline-item pointers below.
    PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_GetParent(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfItem Dest {
    get {
      return getDest();
    }
  }

  private PdfItem getDest() {
    PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_GetDest(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string Title {
    get {
      return getTitle();
    }
  }

  private string getTitle() {
    string ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_GetTitle(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfOutlineItem First {
    get {
      return getFirst();
    }
  }

  private PdfOutlineItem getFirst() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_GetFirst(swigCPtr);
    // A zero pointer means no first child and gives null. Any other pointer gets a new owning
    // wrapper on every read, so two reads return distinct objects.
    PdfOutlineItem ret = (cPtr == IntPtr.Zero) ? null : new PdfOutlineItem(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native identifier of the first child without building a wrapper.
  /// </summary>
  internal int GetFirstID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_GetFirstID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfOutlineItem Next {
    get {
      return getNext();
    }
  }

  private PdfOutlineItem getNext() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_GetNext(swigCPtr);
    // Same wrapping as First: null at the end of the sibling chain, otherwise a new owning
    // wrapper.
    PdfOutlineItem ret = (cPtr == IntPtr.Zero) ? null : new PdfOutlineItem(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetNextID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_GetNextID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfOutlineItem Last {
    get {
      return getLast();
    }
  }

  private PdfOutlineItem getLast() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_GetLast(swigCPtr);
    PdfOutlineItem ret = (cPtr == IntPtr.Zero) ? null : new PdfOutlineItem(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetLastID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_GetLastID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfOutlineItem Prev {
    get {
      return getPrev();
    }
  }

  private PdfOutlineItem getPrev() {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_GetPrev(swigCPtr);
    PdfOutlineItem ret = (cPtr == IntPtr.Zero) ? null : new PdfOutlineItem(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetPrevID() {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_GetPrevID(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfAction A {
    get {
      return getA();
    }
  }

  private PdfAction getA() {
    PdfAction ret = DordeRoNativePINVOKE.makePdfAction(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_GetA(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal override void Emit(XmlWriter xmlWriter) {
    // The GCHandle keeps the writer reachable while native code holds the IntPtr made from it.
    // Native code can turn that pointer back into the XmlWriter.
    GCHandle handle_xmlWriter = GCHandle.Alloc(xmlWriter);
    try {
      DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_Emit(swigCPtr, GCHandle.ToIntPtr(handle_xmlWriter));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      // Freed in finally, so the handle is released even when the pending-exception check throws.
      handle_xmlWriter.Free();
    }
  }

  /// <summary>
  /// Returns null when native code reports that the item is not an outline item, and also for a
  /// null value, which getCPtr turns into a zero pointer.
  /// </summary>
  internal static PdfOutlineItem DynamicCast(PdfItem value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_DynamicCast(PdfItem.getCPtr(value));
    PdfOutlineItem ret = (cPtr == IntPtr.Zero) ? null : new PdfOutlineItem(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int OpenItems {
    get {
      // Read from native code on each access, with no managed caching.
      int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfOutlineItem_OpenItems_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}

}
