/*
 * Wraps a native list of Column objects behind a managed IList<Column>, so every read and write is
 * a DordeRoNativePINVOKE call made through a handle to the native list. After each call, any error
 * the native side stored as pending is rethrown as a managed exception. The handle and an
 * ownership flag decide whether Dispose or the finalizer frees the native list. Conversions from
 * arrays and lists build a new native list by repeated Add, and conversions back copy the elements
 * out one at a time. The nested enumerator records the count when it is created and stops as soon
 * as that count changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DordeRo.Model.Plumbing {
using System;
using System.Runtime.InteropServices;

public class ColumnsCollection : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IList<Column> {
  /// <summary>
  /// Handle to the native list; HandleRef keeps this wrapper reachable for the length of each
  /// native call, and the handle is zero once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must free the native list; Dispose clears it before deleting, so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal object owner = null;

  /// <summary>
  /// Wraps an existing native pointer, with cMemoryOwn deciding whether Dispose frees it; GetRange
  /// and Repeat pass true for the new lists they receive.
  /// </summary>
  internal ColumnsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass a collection to native calls; a null collection becomes a zero handle
  /// instead of throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(ColumnsCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, yet Dispose(bool) never reads that flag, so an owned native list
  /// is still freed on this path.
  /// </summary>
  ~ColumnsCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finalizer is not needed; it would find a zero handle and do
    // nothing.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps two concurrent Dispose calls from both seeing a nonzero handle and deleting
    // the native list twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_ColumnsCollection(swigCPtr);
        }
        // The handle is zeroed even for a list that is not owned, so every later native call from
        // this wrapper receives a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Chains to the parameterless constructor for an empty owned native list, then adds each
  /// element; foreach casts each element to Column, so an element of another type throws
  /// InvalidCastException.
  /// </summary>
  public ColumnsCollection(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Column element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Builds a new owned native list by Add; a null array makes the foreach throw
  /// NullReferenceException.
  /// </summary>
  public static implicit operator ColumnsCollection(Column[] inVal) {
    ColumnsCollection col = new ColumnsCollection();
    foreach (Column val in inVal) {
      col.Add(val);
    }
    return col;
  }

  /// <summary>
  /// Sizes the array from Count and fills it through CopyTo, which fetches each element with
  /// getitemcopy; for example, a 3-element collection gives a Column[3] filled at indexes 0 to 2.
  /// </summary>
  public static implicit operator Column[](ColumnsCollection inVal) {
    Column[] arr = new Column[inVal.Count];
    inVal.CopyTo(arr);
    return arr;
  }

  /// <summary>
  /// Same as the array conversion: a new owned native list filled by one Add per element.
  /// </summary>
  public static implicit operator ColumnsCollection(System.Collections.Generic.List<Column> inVal) {
    ColumnsCollection col = new ColumnsCollection();
    foreach (Column val in inVal) {
      col.Add(val);
    }
    return col;
  }

  public static implicit operator System.Collections.Generic.List<Column>(ColumnsCollection inVal) {
    // Because the class implements ICollection<Column>, the List constructor sizes itself from
    // Count and fills itself through CopyTo(array, 0).
    return new System.Collections.Generic.List<Column>(inVal);
  }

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
  /// Each get wraps a new Column around the pointer from getitem, so two reads of one index give
  /// two distinct wrapper objects; index errors come only from the native side, through the pending
  /// exception.
  /// </summary>
  public Column this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public int Capacity {
    get {
      // The native capacity is an unsigned value and is cast to int here.
      return (int)capacity();
    } 
    set {
      // A capacity below the current count is rejected: with Count 5, setting 3 throws, while
      // setting 8 reserves room for 8.
      if (value < size())
        throw new System.ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public int Count {
    get {
      // Count is the native unsigned size cast to int.
      return (int)size();
    } 
  }

  public bool IsSynchronized {
    get {
      return false;
    } 
  }

  public void CopyTo(Column[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(Column[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validates every argument before anything is copied, so a failing call leaves the array
  /// unchanged.
  /// </summary>
  public void CopyTo(int index, Column[] array, int arrayIndex, int count) {
    if (array == null)
      throw new System.ArgumentNullException("array");
    if (index < 0)
      throw new System.ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new System.ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new System.ArgumentException("Multi dimensional array.", "array");
    // Example: Count 4, index 2, count 3 gives 5 > 4 and throws; arrayIndex 1 and count 3 into a
    // Column[3] gives 4 > 3 and also throws.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new System.ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  System.Collections.Generic.IEnumerator<Column> System.Collections.Generic.IEnumerable<Column>.GetEnumerator() {
    return new ColumnsCollectionEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ColumnsCollectionEnumerator(this);
  }

  /// <summary>
  /// The public overload returns the concrete enumerator type, so foreach over a ColumnsCollection
  /// variable binds to it directly; the two explicit interface versions return the same type.
  /// </summary>
  public ColumnsCollectionEnumerator GetEnumerator() {
    return new ColumnsCollectionEnumerator(this);
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_Clear(swigCPtr);
    // Every native call in this class is followed by this check: an error raised inside native
    // code is stored as pending and rethrown here as a managed exception.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(Column x) {
    // A null Column is sent as a zero handle; whether that is accepted is left to the native side.
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_Add(swigCPtr, Column.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    // Count and the Capacity setter both read the size through this method.
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    // Reached only from the Capacity setter, after the new value has been checked against the
    // size.
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new empty native list that this wrapper owns.
  /// </summary>
  public ColumnsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_ColumnsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks the native side to copy other into a new owned list; a null other is passed as a zero
  /// handle.
  /// </summary>
  public ColumnsCollection(ColumnsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_ColumnsCollection__SWIG_1(ColumnsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColumnsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_ColumnsCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Used only by CopyTo; like getitem, it wraps the returned pointer in a Column whose constructor
  /// receives true for cMemoryOwn.
  /// </summary>
  private Column getitemcopy(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_getitemcopy(swigCPtr, index);
    // A zero pointer from the native side becomes null rather than a wrapper around nothing.
    Column ret = (cPtr == IntPtr.Zero) ? null : new Column(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Column getitem(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_getitem(swigCPtr, index);
    Column ret = (cPtr == IntPtr.Zero) ? null : new Column(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, Column val) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_setitem(swigCPtr, index, Column.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(ColumnsCollection values) {
    // The values are appended by the native side in one call; a null collection is passed as a
    // zero handle.
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_AddRange(swigCPtr, ColumnsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColumnsCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_GetRange(swigCPtr, index, count);
    // The range comes back as a separate native list owned by the new wrapper, or null if the
    // native call returns a zero pointer.
    ColumnsCollection ret = (cPtr == IntPtr.Zero) ? null : new ColumnsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, Column x) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_Insert(swigCPtr, index, Column.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, ColumnsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_InsertRange(swigCPtr, index, ColumnsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static ColumnsCollection Repeat(Column value, int count) {
    // Static, so no existing list is involved; the native side builds a new list holding value
    // count times, returned as an owned wrapper.
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_Repeat(Column.getCPtr(value), count);
    ColumnsCollection ret = (cPtr == IntPtr.Zero) ? null : new ColumnsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, ColumnsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_SetRange(swigCPtr, index, ColumnsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(Column value) {
    // Contains, IndexOf, LastIndexOf and Remove all match the value on the native side, using only
    // its handle.
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_Contains(swigCPtr, Column.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(Column value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_IndexOf(swigCPtr, Column.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(Column value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_LastIndexOf(swigCPtr, Column.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(Column value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ColumnsCollection_Remove(swigCPtr, Column.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Class to provide enumerator support to ColumnsCollection.
  /// </summary>
  public sealed class ColumnsCollectionEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<Column>, IDisposable {
    // Local reference to ColumnsCollection instance
    ColumnsCollection collectionRef;
    // 'int' for indexing into the ColumnsCollection
    int currentIndex;
    // 'object' returned from the indexer, used for Current
    object currentObject;
    // used to check if collection was modified during enumeration
    int currentSize;

    // Constructor that sets the local ref and resets the enumerator
    public ColumnsCollectionEnumerator(ColumnsCollection collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      // This count snapshot lets MoveNext and Reset detect any change in size since the enumerator
      // was created.
      currentSize = collectionRef.Count;
    }

    // Current Property, uses the ColumnsCollection indexer to get the right
    // element. Returns the saved object if it was retrieved previously.
    public Column Current {
      get {
        // An index of -1 means MoveNext has not yet succeeded since creation, Reset or Dispose.
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        // currentObject is null whenever the last MoveNext returned false, so Current throws at
        // that point.
        if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
        // Returns the element cached by MoveNext, so reading Current makes no native call.
        return (Column)currentObject;
      }
    }

    // object Current (non-generic version of Current), uses the ColumnsCollection indexer to get the right
    // element. Returns the saved object if it was retrieved previously.
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    // MoveNext, moves to the next element if possible.
    public bool MoveNext() {
      int collectionSize = collectionRef.Count;
      // Example: with 3 elements and no change, MoveNext succeeds for indexes 0, 1 and 2, then 3 <
      // 3 fails and it returns false; if an Add made the count 4, the size check fails even though
      // the next index would fit.
      bool moveOkay = (currentIndex+1 < collectionSize) && (collectionSize == currentSize);
      if (moveOkay) {
        ++currentIndex;
        // Each element is fetched once, through the indexer, and cached for Current.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    // Reset, resets the enumerator to its initial condition. If the collection
    // size doesn't match we throw an exception.
    public void Reset() {
      // The enumerator is rewound before the size check, so it is rewound even when Reset then
      // throws.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Dispose only rewinds the enumerator; the collection and its native list are left untouched.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

}
}
