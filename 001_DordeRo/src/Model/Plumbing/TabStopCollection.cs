/*
 * Presents a native list of TabStop objects as an IList<TabStop>. Each method forwards to a native
 * call through the handle and rethrows any pending native exception. Reads create a new managed
 * TabStop wrapper for each element returned: the indexer uses getitem, and CopyTo uses
 * getitemcopy. Conversions from arrays, List<TabStop> and ICollection build a fresh native
 * collection by calling Add for each element. The enumerator records Count when it is created and
 * stops once the size changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace DordeRo.Model.Plumbing {

public class TabStopCollection : IDisposable, IEnumerable, IList<TabStop>  {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native collection. Collections built by the
  /// public constructors, GetRange and Repeat pass true.
  /// </summary>
  internal TabStopCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TabStopCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TabStopCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Ownership is cleared before the delete and the handle is zeroed afterwards, so a later
  /// finalizer call does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_TabStopCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Chains to the parameterless constructor to get an empty owned native collection, then appends
  /// the items in order. An element that is not a TabStop fails the foreach cast with
  /// InvalidCastException.
  /// </summary>
  public TabStopCollection(ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (TabStop element in c) {
      this.Add(element);
    }
  }

  public static implicit operator TabStopCollection(TabStop[] inVal) {
    TabStopCollection converted = new TabStopCollection();
    foreach (TabStop element in inVal) {
      converted.Add(element);
    }
    return converted;
  }

  /// <summary>
  /// The array is sized to the current Count and filled through CopyTo, so it holds newly created
  /// wrappers from getitemcopy.
  /// </summary>
  public static implicit operator TabStop[](TabStopCollection inVal) {
    TabStop[] converted = new TabStop[inVal.Count];
    inVal.CopyTo(converted);
    return converted;
  }

  public static implicit operator TabStopCollection(List<TabStop> inVal) { 
    TabStopCollection converted = new TabStopCollection();
    foreach (TabStop element in inVal) {
      converted.Add(element);
    }    
    return converted;
  }

  /// <summary>
  /// Because this class is an ICollection&lt;TabStop&gt;, the List constructor reads Count and
  /// calls CopyTo(array, 0), so the elements come from getitemcopy.
  /// </summary>
  public static implicit operator List<TabStop>(TabStopCollection inVal) { 
    return new List<TabStop>(inVal);
  }

  System.Collections.Generic.IEnumerator<TabStop> System.Collections.Generic.IEnumerable<TabStop>.GetEnumerator() {
      return new TabStopCollectionEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new TabStopCollectionEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public overload. The two explicit interface versions above return the
  /// same enumerator type.
  /// </summary>
  public TabStopCollectionEnumerator GetEnumerator() {
    return new TabStopCollectionEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class TabStopCollectionEnumerator : IEnumerator, IEnumerator<TabStop>, IDisposable {
    /// <summary>
    /// The collection being walked. Each step re-reads its Count and reads the next element through
    /// its indexer.
    /// </summary>
    private TabStopCollection collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// The collection size recorded when the enumerator was created. Any later difference from
    /// Count counts as a modification.
    /// </summary>
    private int currentSize;

    /// <summary>
    /// Starts before the first element, so Current throws until MoveNext has returned true.
    /// </summary>
    public TabStopCollectionEnumerator(TabStopCollection collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public TabStop Current {
      // Current is valid only after a MoveNext call that returned true. Before the first move, or
      // once a move has failed, one of these exceptions is thrown.
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (TabStop)currentObject;
      }
    }

    Object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Count is re-read on every call. The enumerator advances only if the next index is in range
    /// and the size still matches the recorded one. For example, if the collection started with 3
    /// elements and one is removed after the first step, the size becomes 2, which differs from 3,
    /// so the call returns false and Current is cleared.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;  
    }

    /// <summary>
    /// The position is cleared before the size check, so the enumerator is reset even when a
    /// modification is then reported by throwing.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }
    
    /// <summary>
    /// Only clears the position. Neither the collection nor the last element returned is disposed.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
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
  /// Each get returns a new TabStop wrapper, so two reads of the same index give different objects.
  /// Compare elements with IsEqual rather than by reference.
  /// </summary>
  public TabStop this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// The setter rejects values below the current element count. For example, with 5 elements,
  /// setting 3 throws, while setting 10 reserves room for 10. The uint cast is safe because the
  /// value is at least the count, which cannot be negative.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  /// <summary>
  /// Native size is unsigned and is cast to int here.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(TabStop[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(TabStop[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validation runs in order: null array, then negative values, then array rank, then range. For
  /// example, with Count 4, index 2 and count 3, the sum 2+3 exceeds 4 and an ArgumentException is
  /// thrown. Each copied element is a new wrapper from getitemcopy, stored with SetValue.
  /// </summary>
  public void CopyTo(int index, TabStop[] array, int arrayIndex, int count) {
    if (array == null)
      throw new ArgumentNullException("array");
    if (index < 0)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// Creates an empty native collection owned by this wrapper. Any native error is thrown only
  /// after the managed object has been built.
  /// </summary>
  public TabStopCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_TabStopCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a separate native collection from the other collection. A null argument passes a zero
  /// handle to native code.
  /// </summary>
  public TabStopCollection(TabStopCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_TabStopCollection__SWIG_1(TabStopCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public TabStopCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_TabStopCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer becomes null. Otherwise the new wrapper owns the native object and deletes it
  /// when disposed.
  /// </summary>
  private TabStop getitemcopy(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_getitemcopy(swigCPtr, index);
    TabStop ret = (cPtr == IntPtr.Zero) ? null : new TabStop(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The indexer's read path. Like getitemcopy, it maps zero to null and wraps the pointer with
  /// ownership set to true.
  /// </summary>
  private TabStop getitem(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_getitem(swigCPtr, index);
    TabStop ret = (cPtr == IntPtr.Zero) ? null : new TabStop(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null value is passed as a zero handle.
  /// </summary>
  private void setitem(int index, TabStop val) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_setitem(swigCPtr, index, TabStop.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the element's handle reaches native code, so the managed TabStop object itself is not
  /// stored in the collection.
  /// </summary>
  public void Add(TabStop x) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_Add(swigCPtr, TabStop.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The argument is passed as a native handle, and a null collection becomes a zero handle.
  /// </summary>
  public void AddRange(TabStopCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_AddRange(swigCPtr, TabStopCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a separate owned collection, or null when native code returns a zero pointer.
  /// </summary>
  public TabStopCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_GetRange(swigCPtr, index, count);
    TabStopCollection ret = (cPtr == IntPtr.Zero) ? null : new TabStopCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, TabStop x) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_Insert(swigCPtr, index, TabStop.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, TabStopCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_InsertRange(swigCPtr, index, TabStopCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static: builds a new owned collection from a single element handle and a repeat count.
  /// </summary>
  public static TabStopCollection Repeat(TabStop value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_Repeat(TabStop.getCPtr(value), count);
    TabStopCollection ret = (cPtr == IntPtr.Zero) ? null : new TabStopCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, TabStopCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_SetRange(swigCPtr, index, TabStopCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove all compare elements in native code using the handle
  /// passed in, not by managed reference.
  /// </summary>
  public bool Contains(TabStop value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_Contains(swigCPtr, TabStop.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(TabStop value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_IndexOf(swigCPtr, TabStop.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(TabStop value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_LastIndexOf(swigCPtr, TabStop.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(TabStop value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_TabStopCollection_Remove(swigCPtr, TabStop.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
