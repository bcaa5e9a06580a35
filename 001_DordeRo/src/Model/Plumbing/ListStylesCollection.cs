/*
 * Exposes a native list of list styles as an IList<ListStyle>. Every read, write, search and range
 * operation is forwarded to a native call, and any exception the native side queued in
 * SWIGPendingException is rethrown afterward. Count, the indexer and Capacity go through the
 * private size, getitem, setitem, capacity and reserve helpers. The nested enumerator walks by
 * index through the indexer and stops once the count differs from the one it recorded at creation.
 * Conversions to and from arrays and List<ListStyle> copy element by element through Add or
 * CopyTo.
 */
namespace DordeRo.Model.Plumbing {
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

public class ListStylesCollection : IDisposable, System.Collections.IEnumerable
    , System.Collections.Generic.IList<ListStyle>
{
  /// <summary>
  /// Detects modification only by comparing Count with the count taken in the constructor. A change
  /// that keeps the size the same, such as setting an element, is not detected.
  /// </summary>
  public sealed class ListStylesCollectionEnumerator : System.Collections.IEnumerator
          , IEnumerator<ListStyle>
  {
    private ListStylesCollection collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count as read at construction. MoveNext and Reset compare against it.
    /// </summary>
    private int currentSize;

    public ListStylesCollectionEnumerator (ListStylesCollection collection)
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public ListStyle Current
    {
      get
      {
        if (currentIndex == -1)
          throw new InvalidOperationException ("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException ("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException ("Collection modified.");
        return (ListStyle)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current
    {
      get
      {
        return Current;
      }
    }

    public bool MoveNext ()
    {
      int size = collectionRef.Count;
      // Both conditions must hold. With a recorded size of 3 and currentIndex 2, the test 3 < 3
      // fails and enumeration ends. If Count has since become 4, the size test fails at any
      // position.
      bool moveOkay = (currentIndex + 1 < size) && (size == currentSize);
      if (moveOkay)
      {
        currentIndex++;
        // Each step fetches the element through the indexer, so every item is a fresh wrapper from
        // getitem rather than a cached object.
        currentObject = collectionRef[currentIndex];
        return moveOkay;
      }
      else
        currentObject = null;
      return moveOkay;
    }

    public void Reset ()
    {
      currentIndex = -1;
      currentObject = null;
      // The position is rewound before the check, so the enumerator is reset even when the
      // exception is thrown.
      if (collectionRef.Count != currentSize)
      {
        throw new InvalidOperationException ("Collection modified.");
      }
    }

    public void Dispose ()
    {
      // Only rewinds the position; the collection itself is left untouched.
      currentIndex = -1;
      currentObject = null;
    }
  }

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal System.Object owner;

  internal ListStylesCollection(IntPtr cPtr, bool cMemoryOwn) { 
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ListStylesCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ListStylesCollection() {
     Dispose(false);
   }

  public void Dispose() {
   Dispose(true);
   System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on the instance. The ownership flag is cleared before the native delete and
  /// the handle is zeroed afterward, so a later call does nothing further.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_ListStylesCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    /// <summary>
    /// Starts from an empty native list and appends the items in enumeration order. The foreach
    /// casts each item to ListStyle, so a collection holding any other type throws
    /// InvalidCastException partway through.
    /// </summary>
    public ListStylesCollection(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ListStyle element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Creates a new owning native list and appends each array element in order through Add.
    /// </summary>
    public  static implicit operator ListStylesCollection(ListStyle[] inVal) {
      ListStylesCollection rv = new ListStylesCollection();
      foreach (ListStyle val in inVal)
        rv.Add(val);
      return rv;
    }

    /// <summary>
    /// The array is sized from Count and filled through CopyTo, so each slot holds a wrapper
    /// obtained from getitemcopy.
    /// </summary>
    public static implicit operator ListStyle[](ListStylesCollection inVal) {
      ListStyle[] rv = new ListStyle[inVal.Count];
      inVal.CopyTo(rv);
      return rv;
    }

    public static implicit operator ListStylesCollection(System.Collections.Generic.List<ListStyle> inVal) {
      ListStylesCollection rv = new ListStylesCollection();
      foreach (ListStyle val in inVal)
        rv.Add(val);
      return rv;
    }

    public static implicit operator System.Collections.Generic.List<ListStyle>(ListStylesCollection inVal) {
      // The List constructor recognises ICollection<ListStyle> and fills its buffer through
      // CopyTo(array, 0), so the items also come from getitemcopy.
      return new System.Collections.Generic.List<ListStyle>(inVal);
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

    public ListStyle this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    public int Capacity {
      get {
      return (int) capacity();
    }
      // Shrinking below the current element count is rejected. With 5 elements, setting 3 throws,
      // while setting 8 reserves room for 8.
      set {
              if (value < (int) size())
                throw new ArgumentOutOfRangeException("Capacity");
              this.reserve((uint) value);
            }
    }

    public int Count {
      get {
        // The native size is unsigned and is cast to int here.
        return (int) size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

  public void CopyTo(ListStyle[] array) {
    // Both short overloads copy the whole collection starting at element 0.
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ListStyle[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }
  
  public void CopyTo(int index, ListStyle[] array, int arrayIndex, int count) {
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
            // Checks both ranges. With Count 4, an index of 2 and a count of 3 give 5 > 4, so the
            // call throws. It also throws for an arrayIndex that leaves fewer than count slots in
            // the array.
            if (index+count > this.Count || arrayIndex+count > array.Length)
               throw new ArgumentException("Number of elements to copy is too large.");
            for (int i=0; i<count; i++)
              array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  System.Collections.Generic.IEnumerator<ListStyle>  System.Collections.Generic.IEnumerable<ListStyle>.GetEnumerator() {
     return new ListStylesCollectionEnumerator(this);
   }
   
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ListStylesCollectionEnumerator(this);
  }

  /// <summary>
  /// This public typed overload lets foreach use the sealed enumerator directly. The two explicit
  /// interface versions return the same enumerator type.
  /// </summary>
  public ListStylesCollectionEnumerator GetEnumerator() {
    return new ListStylesCollectionEnumerator(this);
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(ListStyle x) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_Add(swigCPtr, ListStyle.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each public constructor passes ownership true, so Dispose deletes the native list. The
  /// pending-exception check runs only after this(...) has already wrapped the returned pointer.
  /// </summary>
  public ListStylesCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_ListStylesCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ListStylesCollection(ListStylesCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_ListStylesCollection__SWIG_1(ListStylesCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ListStylesCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_ListStylesCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private ListStyle getitemcopy(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_getitemcopy(swigCPtr, index);
    // A zero pointer yields null. Otherwise the wrapper owns the returned native object.
    ListStyle ret = (cPtr == IntPtr.Zero) ? null : new ListStyle(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private ListStyle getitem(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_getitem(swigCPtr, index);
    // Each call builds a new owning wrapper, so two reads of the same index give distinct
    // ListStyle objects.
    ListStyle ret = (cPtr == IntPtr.Zero) ? null : new ListStyle(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ListStyle val) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_setitem(swigCPtr, index, ListStyle.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(ListStylesCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_AddRange(swigCPtr, ListStylesCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ListStylesCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_GetRange(swigCPtr, index, count);
    // Returns a new owning collection, or null if the native call returns a zero pointer.
    ListStylesCollection ret = (cPtr == IntPtr.Zero) ? null : new ListStylesCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ListStyle x) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_Insert(swigCPtr, index, ListStyle.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, ListStylesCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_InsertRange(swigCPtr, index, ListStylesCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static ListStylesCollection Repeat(ListStyle value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_Repeat(ListStyle.getCPtr(value), count);
    // Static factory. The result owns its native list, or is null for a zero pointer.
    ListStylesCollection ret = (cPtr == IntPtr.Zero) ? null : new ListStylesCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, ListStylesCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_SetRange(swigCPtr, index, ListStylesCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(ListStyle value) {
    // The match is decided by the native call on the element's handle, not by .NET Equals. The
    // same holds for IndexOf, LastIndexOf and Remove.
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_Contains(swigCPtr, ListStyle.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(ListStyle value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_IndexOf(swigCPtr, ListStyle.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(ListStyle value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_LastIndexOf(swigCPtr, ListStyle.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(ListStyle value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_ListStylesCollection_Remove(swigCPtr, ListStyle.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
