/*
 * Wraps a native layout paragraph behind a managed handle and exposes its bounds, page number,
 * rotation, line count and lines. Every native call is followed by a check for a pending native
 * exception, which is rethrown on the managed side. The wrapper can own the native object; if it
 * does, Dispose or the finalizer deletes it once and releases the GC memory pressure added at
 * construction. The lines collection is fetched once and cached, and both enumeration and indexing
 * go through that cache. Equality and hashing are decided by native calls rather than by
 * reference.
 */
namespace DordeRo.Model.Layout {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

public class LayoutChunkParagraph : IEquatable<LayoutChunkParagraph>, IEnumerable, IEnumerable<LayoutChunkLine>, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native paragraph; when false, the native side keeps
  /// responsibility for freeing it.
  /// </summary>
  private bool swigCMemOwnBase;
  /// <summary>
  /// Bytes reported to the GC as memory pressure; zero means nothing was added or it has already
  /// been removed.
  /// </summary>
  private int nativeSize;
  /// <summary>
  /// Filled lazily by GetLines and reused afterwards, so repeated indexing does not ask the native
  /// side again.
  /// </summary>
  private LayoutChunkLinesCollection childrenCollection;

  internal LayoutChunkParagraph(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if( IntPtr.Zero != cPtr ) {
      // Passing calcMemSize false skips the native size query, so no memory pressure is added.
      if( calcMemSize ) {
        // Pressure is added only for a positive size; a zero or negative result leaves nativeSize
        // at or below zero, and Dispose then removes nothing.
        if( ( nativeSize = GetMemorySize() ) > 0 ) {
          System.GC.AddMemoryPressure(nativeSize);
        }
      }
    }
  }

  internal static HandleRef getCPtr(LayoutChunkParagraph obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LayoutChunkParagraph() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locks on the wrapper so the finalizer and an explicit Dispose cannot both release the native
    // object.
    lock( this ) {
      if( swigCPtr.Handle != IntPtr.Zero ) {
        if( swigCMemOwnBase ) {
          // The ownership flag is cleared before the delete call, so a second Dispose skips the
          // delete.
          swigCMemOwnBase = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutChunkParagraph(swigCPtr);
        }
        // The handle is zeroed whether or not the wrapper owned it, so later native calls receive
        // a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      if( nativeSize > 0 ) {
        System.GC.RemoveMemoryPressure(nativeSize);
        // Resetting to zero keeps a repeated Dispose from removing the same pressure twice.
        nativeSize = 0;
      }
    }
  }

  public RectangleF Bounds {
    get {
      return GetBounds();
    }
  }

  private RectangleF GetBounds() {
    // Later native calls receive a pointer that is null after Dispose.
    DordeRo.Interop.RectangleF tmpRect = new DordeRo.Interop.RectangleF(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkParagraph_GetBounds(swigCPtr), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // Converts edges to location and size; for example left 10, top 20, right 110, bottom 70 gives
    // X 10, Y 20, width 100, height 50.
    RectangleF ret = RectangleF.FromLTRB((float)tmpRect.getLeft(),(float)tmpRect.getTop(),(float)tmpRect.getRight(),(float)tmpRect.getBottom());
    tmpRect.Dispose();
    return ret;
  }

  IEnumerator<LayoutChunkLine> IEnumerable<LayoutChunkLine>.GetEnumerator() {
    return GetLines().GetEnumerator();
  }
  IEnumerator IEnumerable.GetEnumerator() {
    return GetLines().GetEnumerator();
  }

  public LayoutChunkLine this[int index]  {
    get {
      return GetLines()[index];
    }
  }

  public LayoutChunkLinesCollection GetLines() {
    if( childrenCollection == null ) {
      childrenCollection=Native_GetLines();
      // The back reference keeps this paragraph reachable for as long as the cached collection is
      // in use.
      childrenCollection.owner=this;
    }
    return childrenCollection;
  }

  private LayoutChunkLinesCollection Native_GetLines() {
    // Wrapped without ownership, so disposing the collection does not delete the lines held by the
    // native paragraph.
    LayoutChunkLinesCollection ret = new LayoutChunkLinesCollection(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkParagraph_GetLines(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static LayoutChunkParagraph GetChunkParagraph(DordeRo.Model.Plumbing.Paragraph paragraph) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkParagraph_GetChunkParagraph(DordeRo.Model.Plumbing.Paragraph.getCPtr(paragraph));
    // A null native result becomes a null return; otherwise the new wrapper owns the native
    // paragraph.
    LayoutChunkParagraph ret = (cPtr == IntPtr.Zero) ? null : new LayoutChunkParagraph(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Caches the native hash; if the native hash is itself zero, it is asked for again on every
  /// call.
  /// </summary>
  private int hashCode = 0;

    public bool Equals(LayoutChunkParagraph other) {
      if( other == null ) {
        return false;
      }
      if( (object)this == other ) {
        return true;
      }
      // Uses the overloaded operator, so two distinct wrappers count as equal when the native
      // IsEqual says so.
      if ( this == other) {
        return true;
      }

        return false;
    }

    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        if( (object)this == obj ) {
          return true;
        }
        if (obj.GetType() != GetType()) {
            return false;
        }
        return Equals((LayoutChunkParagraph) obj);
    }

    public override int GetHashCode() {
      if( hashCode == 0 ) {
        hashCode=GetNativeHashCode();
      }
      return hashCode;
    }

    public static bool operator ==(LayoutChunkParagraph obj1, LayoutChunkParagraph obj2) {
      if((object)obj1==null) {
        return (object)obj2==null;
      }
      if((object)obj2==null) {
        return false;
      }
      // Both sides are non-null here, so the comparison is left entirely to the native IsEqual.
      return obj1.IsEqual(obj2);
    }

    public static bool operator !=(LayoutChunkParagraph obj1, LayoutChunkParagraph obj2) {
      return !(obj1 == obj2);
    }

    private bool IsEqual(LayoutChunkParagraph value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkParagraph_IsEqual(swigCPtr, LayoutChunkParagraph.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  internal int GetNativeHashCode() {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkParagraph_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal int GetMemorySize()  {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkParagraph_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged()  {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkParagraph_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public int Count {
    get {
      // Read directly from the native object on every access and does not go through the cached
      // lines collection.
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkParagraph_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int PageNumber {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkParagraph_PageNumber_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double Rotation {
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunkParagraph_Rotation_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
}

}
