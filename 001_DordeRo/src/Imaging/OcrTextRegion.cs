/*
 * Wraps a native OCR text block so managed code can read its language, word and line counts and
 * its lines, with native memory tracked and released through Dispose. The line collection is
 * fetched from native code on first use and cached, and both enumeration and the indexer go
 * through that cache. Every native call is followed by a check of the pending-exception flag, so a
 * native error surfaces as a managed exception right after the call that caused it.
 */
namespace DordeRo.Imaging {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;


///OcrTextRegion represents a single block in layout analysis on OCR.
///This class also serves as an OcrRegion group holder for multiple OCR lines.
public class OcrTextRegion : IOcrRegion, IEnumerable<OcrLine> {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;
  OcrLinesCollection childrenCollection;

  /// <summary>
  /// The base class receives a handle upcast from the same pointer, while this class keeps the
  /// original pointer and its own ownership flag. A zero pointer or calcMemSize set to false skips
  /// memory counting, which leaves nativeSize at zero so Dispose releases no pressure.
  /// </summary>
  internal OcrTextRegion(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Imaging_OcrTextRegion_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        // Count the size of native memory used by the instance inside unmanaged memory. 
        // The finalizer will deallocate the native memory when instance is no longer 
        //  in use and will release this pressure. 
        if ((nativeSize = GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  /// <summary>
  /// The new modifier hides the base getCPtr, so a caller holding an OcrTextRegion gets the derived
  /// pointer rather than the upcast one; null yields a zero handle instead of throwing.
  /// </summary>
  internal static new HandleRef getCPtr(OcrTextRegion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, and the derived native object is deleted before
  /// base.Dispose runs. The ownership flag is cleared before the delete and the handle is zeroed
  /// afterwards, so a repeated call deletes nothing twice, and pressure is removed once because
  /// nativeSize is reset to zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Imaging_OcrTextRegion(swigCPtr);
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
  /// Builds a new native region from the given lines and owns it. The pending-exception check comes
  /// after the chained constructor, so memory counting has already run before any native error is
  /// thrown.
  /// </summary>
  internal OcrTextRegion(OcrLinesCollection lines) : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_OcrTextRegion(OcrLinesCollection.getCPtr(lines)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  IEnumerator<OcrLine> IEnumerable<OcrLine>.GetEnumerator() {
    return this.GetOcrLines().GetEnumerator();
  }
  System.Collections.IEnumerator IEnumerable.GetEnumerator() {
    return this.GetOcrLines().GetEnumerator();
  }

  /// Get the item at index but does not exists outside of iteration. Do not use this method directly.
  public OcrLine this[int index] {
    get { return GetOcrLines()[index]; }
  }

  /// <summary>
  /// Lazily creates one collection wrapper and records this region as its owner, so later
  /// enumerations and indexer calls reuse it instead of asking native code again.
  /// </summary>
  public OcrLinesCollection GetOcrLines() {
    if(childrenCollection == null)
    {
      childrenCollection = this.Native_GetOcrLines();
      childrenCollection.owner = this;
    }
    return childrenCollection;
  }

  private OcrLinesCollection Native_GetOcrLines() {
    OcrLinesCollection ret = new OcrLinesCollection(DordeRoNativePINVOKE.DordeRo_Imaging_OcrTextRegion_GetOcrLines(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// Language of text on this text region.
  public string TextLanguage {
    get { return GetTextLanguage();}
  }

  private string GetTextLanguage() {
    string ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrTextRegion_GetTextLanguage(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrTextRegion_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void SetTextLanguage(string language) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrTextRegion_SetTextLanguage(swigCPtr, language);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal void SetOcrWords(int ocrWords, int ocrConfidentWords) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrTextRegion_SetOcrWords(swigCPtr, ocrWords, ocrConfidentWords);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  internal void SetBounds(int dx, int dy, int w, int h) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrTextRegion_SetBounds(swigCPtr, dx, dy, w, h);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks native code to cast the region; a zero pointer means the cast failed and yields null.
  /// Otherwise the returned pointer is wrapped as owned, so disposing the result deletes that
  /// native object.
  /// </summary>
  internal static OcrTextRegion DynamicCast(IOcrRegion value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_OcrTextRegion_DynamicCast(IOcrRegion.getCPtr(value));
    OcrTextRegion ret = (cPtr == IntPtr.Zero) ? null : new OcrTextRegion(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int OcrWordCount {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrTextRegion_OcrWordCount_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int OcrLineCount {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrTextRegion_OcrLineCount_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int OcrConfidentWords {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrTextRegion_OcrConfidentWords_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}
}
