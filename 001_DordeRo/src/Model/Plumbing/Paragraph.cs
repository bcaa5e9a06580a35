/*
 * Wraps a native paragraph as a SolidObject subclass that can be enumerated and indexed as a
 * sequence of Run objects. The base class receives an upcast pointer and skips memory measuring,
 * so this class reports the native size itself. The runs collection is fetched once, cached with
 * its owner set, and then used for enumeration and indexing, while tab stops, style and the
 * attached list are fetched anew on each access. Disposal frees the derived pointer, then runs
 * base disposal, then withdraws pressure, all under one lock.
 */
namespace DordeRo.Model.Plumbing {
  using System;
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Collections.Generic;
  
  public class Paragraph : SolidObject, System.Collections.IEnumerable, IEnumerable<Run> {
    private HandleRef swigCPtr;
    private bool swigCMemOwnDerived;
    private int nativeSize;
    /// <summary>
    /// Filled on the first GetRuns call and reused afterwards.
    /// </summary>
    private RunsCollection childrenCollection;

    /// <summary>
    /// The base gets ownership true and calcMemSize false, whatever cMemoryOwn is. Size is measured
    /// only here, so the same bytes are not reported to the garbage collector twice.
    /// </summary>
    internal Paragraph(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) : base(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Paragraph_SWIGSmartPtrUpcast(cPtr), true, false) {
      swigCMemOwnDerived = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);

      if (IntPtr.Zero != cPtr) {
        if (calcMemSize) {
          if ((nativeSize = this.GetMemorySize()) > 0)
            GC.AddMemoryPressure(nativeSize);
        }
      }
    }

    internal static HandleRef getCPtr(Paragraph obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
            lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnDerived) {
            swigCMemOwnDerived = false;
            DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Paragraph(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }

        // Base disposal runs after the derived pointer is cleared but before this class withdraws
        // its own pressure.
        base.Dispose(disposing);

        if (nativeSize > 0) {
          GC.RemoveMemoryPressure(nativeSize);
          nativeSize = 0;
        }
      }
    }

    /// <summary>
    /// Both enumerators go through GetRuns, so enumerating fills the runs cache.
    /// </summary>
    IEnumerator<Run> IEnumerable<Run>.GetEnumerator() {
      return GetRuns().GetEnumerator();
    }
    IEnumerator IEnumerable.GetEnumerator() {
      return GetRuns().GetEnumerator();
    }

    /// <summary>
    /// Indexing is delegated to the cached collection, which decides how a bad index behaves.
    /// </summary>
    public Run this[int index] { get { return GetRuns()[index]; } }

    public RunsCollection GetRuns() {
      if (childrenCollection == null) {
        childrenCollection = Native_GetRuns();
        // The owner is set only when the collection is first created.
        childrenCollection.owner = this;
      }
      return childrenCollection;
    }
    
		private RunsCollection Native_GetRuns() {
			// The collection does not own its native memory (false). The paragraph is then
			// measured again: for example, if 400 bytes were reported and 640 are measured now,
			// 400 are removed and 640 added.
			RunsCollection ret = new RunsCollection(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Paragraph_GetRuns(swigCPtr), false);
			if (nativeSize > 0) GC.RemoveMemoryPressure(nativeSize);
			if ((nativeSize = this.GetMemorySize()) > 0) GC.AddMemoryPressure(nativeSize);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}


    public TabStopCollection TabStops {
			get {
				return GetTabStops();
			} 
		}

    private TabStopCollection GetTabStops() {
			// Each access builds a new, non-owning collection.
			TabStopCollection ret = new TabStopCollection(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Paragraph_GetTabStops(swigCPtr), false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

    public Boolean IsEmpty() {
			bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Paragraph_IsEmpty(swigCPtr);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

    public ParagraphStyle Style {
			get {
				return GetParagraphStyle();
			} 
		}

    private ParagraphStyle GetParagraphStyle() {
		// makeStyle's result goes through an explicit cast, so an object of another type throws
		// InvalidCastException.
		ParagraphStyle ret = (ParagraphStyle)DordeRoNativePINVOKE.makeStyle(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Paragraph_GetParagraphStyle(swigCPtr), false);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
 		  
	public List AttachedList {
	  get {
	    return GetAttachedList();
	  } 
	}
	  
	private List GetAttachedList() {
	  IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Paragraph_GetAttachedList(swigCPtr);
	  // A zero pointer means no attached list and yields null. Otherwise the new wrapper owns the
	  // pointer.
	  List ret = (cPtr == IntPtr.Zero) ? null : new List(cPtr, true);
	  if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	  return ret;
	}
	  
		/// <summary>
		/// This hides the base DynamicCast. It returns null when the native cast yields a zero
		/// pointer, or else an owning Paragraph.
		/// </summary>
		internal new static Paragraph DynamicCast(SolidObject value) {
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Paragraph_DynamicCast(SolidObject.getCPtr(value));
			Paragraph ret = (cPtr == IntPtr.Zero) ? null : new Paragraph(cPtr, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

	/// <summary>
	/// Read straight from native code instead of from the cached runs collection.
	/// </summary>
	public int Count { 
	  get {
	    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Paragraph_Count_get(swigCPtr);
	    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	  } 
	}
	  
	public int AttachedListLevel { 
	  get {
	    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Paragraph_AttachedListLevel_get(swigCPtr);
	    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	  } 
	}
}
}
