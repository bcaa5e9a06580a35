/*
 * Wraps a native list and lets callers iterate and index its paragraphs as a ParagraphsCollection.
 * That collection is fetched from native code on the first request and cached in
 * childrenCollection. Enumeration, the indexer and GetAttachedParagraphs all share the one cached
 * instance. Other members call native code on every use: the numbering helpers for a given
 * paragraph, the topic, the list levels and Count. Count is read separately from the cached
 * collection. Memory pressure is reported at construction, reported again when the paragraphs are
 * first fetched, and withdrawn on Dispose.
 */
namespace DordeRo.Model.Plumbing {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class List : SolidObject, global::System.Collections.IEnumerable
    , global::System.Collections.Generic.IEnumerable<Paragraph>
 {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  private int nativeSize;
  /// <summary>
  /// Stays null until GetAttachedParagraphs first runs, and is never reset after that.
  /// </summary>
  private ParagraphsCollection childrenCollection;

  internal
  List(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_List_SWIGSmartPtrUpcast(cPtr), true, false) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (IntPtr.Zero != cPtr) {
      if (calcMemSize) {
        if ((this.nativeSize = this.GetMemorySize()) > 0) {
          GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }
  
  internal static HandleRef getCPtr(List obj) {
    return (obj == null)?new HandleRef(null, IntPtr.Zero):obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_List(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
      if (this.nativeSize > 0) {
        GC.RemoveMemoryPressure(nativeSize);
        this.nativeSize = 0;
      }
    }
  }

  global::System.Collections.Generic.IEnumerator<Paragraph> global::System.Collections.Generic.IEnumerable<Paragraph>.GetEnumerator() {
    // Both enumerators delegate to the cached collection, so iterating fetches the paragraphs the
    // first time.
    return GetAttachedParagraphs().GetEnumerator();
  }
  
  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return GetAttachedParagraphs().GetEnumerator();
  }

  public Paragraph this[int index] { 
    get {
      // Range handling for the index is left to the ParagraphsCollection indexer.
      return GetAttachedParagraphs()[index];
    }
  }

  public ParagraphsCollection GetAttachedParagraphs() {
    // Only the first call goes to native code. Later calls return the same instance, even if the
    // native list has changed since.
    if (this.childrenCollection == null) {
      this.childrenCollection = Native_GetAttachedParagraphs();
      // The collection keeps a reference to this List through owner.
      this.childrenCollection.owner = this;
    }
    return this.childrenCollection;
  }

  private ParagraphsCollection Native_GetAttachedParagraphs() {
    // The collection is built with false, so it does not own the native memory it wraps.
    ParagraphsCollection ret = new ParagraphsCollection(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_List_GetAttachedParagraphs(swigCPtr), false);
    // Getting the paragraphs can change this list's native size. The old pressure is removed
    // before the new size is read and added, e.g. 2000 is dropped and 3500 added.
    if (this.nativeSize > 0) {
      GC.RemoveMemoryPressure(this.nativeSize);
    }
    if ((this.nativeSize = this.GetMemorySize()) > 0) {
      GC.AddMemoryPressure(this.nativeSize);
    }
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int CalculateNumericValue(Paragraph paragraph) {
    // A null paragraph is passed as a zero handle, and the numeric value is computed on the native
    // side.
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_List_CalculateNumericValue(swigCPtr, Paragraph.getCPtr(paragraph));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GenerateLevelText(Paragraph paragraph) {
    // The text for the paragraph's list level is produced by native code and returned as a managed
    // string.
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_List_GenerateLevelText(swigCPtr, Paragraph.getCPtr(paragraph));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Topic Topic {
    get {
      return GetTopic();
    } 
  }

  private Topic GetTopic() {
    IntPtr pRet = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_List_GetTopic(swigCPtr);
    // Each read builds a new owning Topic wrapper, or returns null.
    Topic ret = (pRet == IntPtr.Zero) ? null : new Topic(pRet, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ListLevels ListLevels {
    get {
      return GetListLevels();
    } 
  }

  private ListLevels GetListLevels() {
    IntPtr pRet = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_List_GetListLevels(swigCPtr);
    // This is not cached: each access returns a new owning ListLevels wrapper.
    ListLevels ret = (pRet == IntPtr.Zero) ? null : new ListLevels(pRet, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new internal static List DynamicCast(DordeRo.Model.Plumbing.SolidObject value) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_List_DynamicCast(SolidObject.getCPtr(value));
    List ret = (cPtr == IntPtr.Zero) ? null : new List(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int Count {
    get {
      // The count is read from native code on every access, separately from the cached collection.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_List_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
