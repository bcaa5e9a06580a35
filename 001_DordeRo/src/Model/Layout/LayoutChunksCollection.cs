/*
 * Gives managed list semantics to a native collection of layout chunks. Reading, writing,
 * inserting, removing, searching and range operations are each forwarded to a native call, and a
 * pending native exception is rethrown afterwards. Items read out are new managed wrappers created
 * with ownership set. Implicit conversions to and from arrays and List copy element by element
 * through Add or CopyTo. The nested enumerator takes a snapshot of Count and stops if the count
 * changes, which lets it detect additions and removals made during a loop.
 */
namespace DordeRo.Model.Layout {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class LayoutChunksCollection : IDisposable, IEnumerable , IList<LayoutChunk> {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native collection; collections handed out by a parent object
  /// are created with this false.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Holds the parent wrapper that produced this collection, so the parent stays reachable while
  /// the collection is used.
  /// </summary>
  internal object owner;

  internal LayoutChunksCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LayoutChunksCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LayoutChunksCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locks so the finalizer and an explicit Dispose cannot both delete the native collection;
    // clearing the flag first prevents a double delete.
    lock( this ) {
      if( swigCPtr.Handle != IntPtr.Zero ) {
        if( swigCMemOwn ) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutChunksCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// this() allocates an empty native collection before the null check runs; each element must be a
  /// LayoutChunk or the foreach cast throws.
  /// </summary>
  public LayoutChunksCollection(System.Collections.ICollection c) : this() {
    if( c == null )
      throw new System.ArgumentNullException("c");
    foreach (LayoutChunk element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Builds a new owning collection and adds the array elements one at a time in array order.
  /// </summary>
  public static implicit operator LayoutChunksCollection(LayoutChunk[] inVal) {
    LayoutChunksCollection ret = new LayoutChunksCollection();
    foreach (LayoutChunk element in inVal ) {
      ret.Add(element);
    }
    return ret;
  }

  /// <summary>
  /// Sizes the array from Count and then fills it through CopyTo, so every slot holds a wrapper
  /// made by getitemcopy.
  /// </summary>
  public static implicit operator LayoutChunk[](LayoutChunksCollection inVal) {
    LayoutChunk[] ret = new LayoutChunk[inVal.Count];
    inVal.CopyTo(ret);
    return ret;
  }

  public static implicit operator LayoutChunksCollection(List<LayoutChunk> inVal) {
    LayoutChunksCollection ret = new LayoutChunksCollection();
    foreach (LayoutChunk element in inVal ) {
      ret.Add(element);
    }
    return ret;
  }

  public static implicit operator List<LayoutChunk>(LayoutChunksCollection inVal) {
    // The List is filled by enumerating this collection, so it uses the public struct enumerator
    // and its modification check.
    return new List<LayoutChunk>(inVal);
  }

  /// <summary>
  /// Both flags report false because Add, Insert and Remove all change the native collection.
  /// </summary>
  public bool IsFixedSize {
    get {
      return false;
    }
  }

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  /// <summary>
  /// Reads and writes go straight to native getitem and setitem; the index is not checked on the
  /// managed side.
  /// </summary>
  public LayoutChunk this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // Shrinking below the current element count is refused; for example, with Count 5, setting
      // Capacity to 3 throws, while 8 reserves room for 8.
      if (value <  size())
        throw new System.ArgumentOutOfRangeException("Capacity");
      // The check above guarantees the value is at least size(), so it is not negative when cast
      // to uint.
      reserve((uint)value);    
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is cast to int here.
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
        return false;
    }
  }

  public void CopyTo(LayoutChunk[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(LayoutChunk[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  public void CopyTo(int index, LayoutChunk[] array, int arrayIndex, int count)
  {
    if( array == null )
      throw new ArgumentNullException("array");
    if( index < 0 )
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    // Both ranges are checked before any copy; for example index 2 and count 3 on a Count of 4
    // gives 5 > 4 and throws before any element is written.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  IEnumerator<LayoutChunk> IEnumerable<LayoutChunk>.GetEnumerator() {
    return new LayoutChunksCollectionEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new LayoutChunksCollectionEnumerator(this);
  }

  /// <summary>
  /// The public return type lets foreach bind to this enumerator directly instead of going through
  /// the interface.
  /// </summary>
  public LayoutChunksCollectionEnumerator GetEnumerator() {
    return new LayoutChunksCollectionEnumerator(this);
  }

  /// <summary>
  /// Walks the collection by index, fetching each item from the native side in MoveNext.
  /// </summary>
  public sealed class LayoutChunksCollectionEnumerator : IEnumerator , IEnumerator<LayoutChunk>, IDisposable {
    private LayoutChunksCollection collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count captured at creation; any later difference makes MoveNext return false and Reset
    /// throw.
    /// </summary>
    private int currentSize;

    public LayoutChunksCollectionEnumerator(LayoutChunksCollection collection) {
      collectionRef = collection;
      // Minus one marks the position before the first element, and Current throws there until
      // MoveNext succeeds.
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    public LayoutChunk Current {
      get {
        if (currentIndex == -1) {
          throw new InvalidOperationException("Enumeration not started.");
        }
        if (currentIndex > currentSize - 1) {
          throw new InvalidOperationException("Enumeration finished.");
        }
        // currentObject is null after a failed MoveNext or when getitem returned a null wrapper,
        // and both cases throw here.
        if (currentObject == null) {
          throw new InvalidOperationException("Collection modified.");
        }
        return (LayoutChunk)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Both conditions must hold; for example, with a snapshot of 3, adding an item makes size 4,
      // so the move fails even though index + 1 < 4.
      bool moveOkay = (currentIndex + 1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Each step fetches a new wrapper through the indexer rather than reusing an earlier one.
        currentObject = collectionRef[currentIndex];
        return moveOkay;
      } else {
        currentObject = null;
        return moveOkay;
      }
    }
    
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // The position is reset before the check, so the enumerator is already rewound even when the
      // exception is thrown.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }
    
    /// <summary>
    /// Holds no native resource; it only clears the position and the cached item.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(LayoutChunk x) {
    // A null argument is passed as a null native pointer; what the native side does with it is
    // decided there.
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_Add(swigCPtr, LayoutChunk.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty native collection that this wrapper owns.
  /// </summary>
  public LayoutChunksCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Layout_LayoutChunksCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a native collection from the other collection's pointer; the new wrapper owns its
  /// result.
  /// </summary>
  public LayoutChunksCollection(LayoutChunksCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Layout_LayoutChunksCollection__SWIG_1(LayoutChunksCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int is passed to the native constructor without any managed range check.
  /// </summary>
  public LayoutChunksCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Layout_LayoutChunksCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private LayoutChunk getitemcopy(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_getitemcopy(swigCPtr, index);
    // Wrapped with ownership set, so each returned item is a separate managed wrapper responsible
    // for its native pointer.
    LayoutChunk ret = (cPtr == IntPtr.Zero) ? null : new LayoutChunk(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private LayoutChunk getitem(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_getitem(swigCPtr, index);
    // Also wrapped with ownership set; a null native pointer becomes a null item.
    LayoutChunk ret = (cPtr == IntPtr.Zero) ? null : new LayoutChunk(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, LayoutChunk val) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_setitem(swigCPtr, index, LayoutChunk.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(LayoutChunksCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_AddRange(swigCPtr, LayoutChunksCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public LayoutChunksCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_GetRange(swigCPtr, index, count);
    // A null native pointer gives null; otherwise the returned sub-collection is an owning
    // wrapper.
    LayoutChunksCollection ret = (cPtr == IntPtr.Zero) ? null : new LayoutChunksCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, LayoutChunk x) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_Insert(swigCPtr, index, LayoutChunk.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, LayoutChunksCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_InsertRange(swigCPtr, index, LayoutChunksCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static LayoutChunksCollection Repeat(LayoutChunk value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_Repeat(LayoutChunk.getCPtr(value), count);
    // Static, so no existing collection is involved; the result is a new owning wrapper or null.
    LayoutChunksCollection ret = (cPtr == IntPtr.Zero) ? null : new LayoutChunksCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, LayoutChunksCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_SetRange(swigCPtr, index, LayoutChunksCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(LayoutChunk value) {
    // Membership and indexes below are decided by the native comparison of the passed pointer.
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_Contains(swigCPtr, LayoutChunk.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(LayoutChunk value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_IndexOf(swigCPtr, LayoutChunk.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(LayoutChunk value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_LastIndexOf(swigCPtr, LayoutChunk.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(LayoutChunk value) {
    // The native call reports whether an item was removed; a true result changes Count, which
    // stops any enumerator already in progress.
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutChunksCollection_Remove(swigCPtr, LayoutChunk.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
