/*
 * Wraps a native list of IPageSource items, reached through the handle in swigCPtr, and exposes it
 * as an IList<IPageSource> with List-style extras such as ranges, reversal and capacity. Nearly
 * every operation is one DordeRoNativePINVOKE call followed by a check of SWIGPendingException, so
 * an error raised during the call is rethrown as a managed exception right after it returns.
 * Conversions to and from arrays and List<IPageSource> copy items one by one through Add or
 * CopyTo. The nested enumerator reads items through the indexer and stops once Count changes
 * during a walk.
 */
namespace DordeRo.Model.Pdf.Pages {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class IPageSourcesCollection : IDisposable, IEnumerable, IList<IPageSource> {
  /// <summary>
  /// Handle to the native collection that every call below passes on; Dispose replaces it with a
  /// zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native collection on disposal; the public constructors,
  /// GetRange and Repeat all pass true.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// Takes over an existing native pointer; cMemoryOwn decides whether Dispose later deletes it.
  /// </summary>
  internal IPageSourcesCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets native calls accept a null wrapper: a null obj yields a zero handle instead of a
  /// NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(IPageSourcesCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, but Dispose(bool) does not read that flag, so an owned native
  /// collection is still deleted when Dispose was never called.
  /// </summary>
  ~IPageSourcesCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock on this keeps a finalizer and an explicit Dispose from both deleting. Ownership is
  /// cleared before the delete call and the handle is zeroed afterwards, so a second call finds a
  /// zero handle and does nothing; an unowned handle is only zeroed, never deleted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_IPageSourcesCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Chains to the parameterless constructor to get an empty owned native collection, then adds the
  /// items in order; the foreach cast throws InvalidCastException for any element that is not an
  /// IPageSource.
  /// </summary>
  public IPageSourcesCollection(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (IPageSource element in c) {
      this.Add(element);
    }
  }
  /// <summary>
  /// Builds a new owned collection by adding each array item in order; a null array makes the
  /// foreach throw NullReferenceException.
  /// </summary>
  public static implicit operator IPageSourcesCollection(IPageSource[] inVal) {
    IPageSourcesCollection rt = new IPageSourcesCollection();
    foreach (IPageSource element in inVal) {
      rt.Add(element);
    }
    return rt;
  }
  /// <summary>
  /// Sizes the array from Count and fills it through CopyTo, which reads each item with
  /// getitemcopy.
  /// </summary>
  public static implicit operator IPageSource[] (IPageSourcesCollection inVal) {
    IPageSource[] rt = new IPageSource[inVal.Count];
    inVal.CopyTo(rt);
    return rt;
  }
  public static implicit operator IPageSourcesCollection(System.Collections.Generic.List<IPageSource> inVal) {
    IPageSourcesCollection rt = new IPageSourcesCollection();
    foreach (IPageSource element in inVal) {
      rt.Add(element);
    }
    return rt;
  }
  /// <summary>
  /// The List constructor walks this collection through IPageSourcesCollectionEnumerator.
  /// </summary>
  public static implicit operator System.Collections.Generic.List<IPageSource> (IPageSourcesCollection inVal) {
    return new System.Collections.Generic.List<IPageSource>(inVal);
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

  public IPageSource this[int index] {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// With Count 4, setting Capacity to 3 throws. Any negative value throws too, because the int is
  /// compared with the uint from size() as two long values, so -1 &lt; 0 holds before the cast to
  /// uint could wrap.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)(value));
    }
  }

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

  public void CopyTo(IPageSource[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(IPageSource[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Copies count items, starting at index, into array from arrayIndex on. Example: with Count 5,
  /// index 3 and count 3 give 6 &gt; 5, so it throws. Every check runs before the loop, so a
  /// failing call writes nothing into array.
  /// </summary>
  public void CopyTo(int index, IPageSource[] array, int arrayIndex, int count)
  {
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
    // Items come from getitemcopy, not from the getitem the indexer uses.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  IEnumerator<IPageSource> System.Collections.Generic.IEnumerable<IPageSource>.GetEnumerator() {
    return new IPageSourcesCollectionEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new IPageSourcesCollectionEnumerator(this);
  }

  /// <summary>
  /// This public overload returns the concrete enumerator type, so foreach over this class binds
  /// here; the two explicit interface versions above build the same kind of object.
  /// </summary>
  public IPageSourcesCollectionEnumerator GetEnumerator() {
    return new IPageSourcesCollectionEnumerator(this);
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(IPageSource x) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_Add(swigCPtr, IPageSource.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public IPageSourcesCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_IPageSourcesCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public IPageSourcesCollection(IPageSourcesCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_IPageSourcesCollection__SWIG_1(IPageSourcesCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public IPageSourcesCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_IPageSourcesCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private IPageSource getitemcopy(int index) {
    // makeIPageSource gets false as its ownership argument, the same cMemoryOwn convention this
    // class uses for its own wrappers.
    IPageSource ret = DordeRoNativePINVOKE.makeIPageSource(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_getitemcopy(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private IPageSource getitem(int index) {
    IPageSource ret = DordeRoNativePINVOKE.makeIPageSource(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_getitem(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, IPageSource val) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_setitem(swigCPtr, index, IPageSource.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(IPageSourcesCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_AddRange(swigCPtr, IPageSourcesCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public IPageSourcesCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_GetRange(swigCPtr, index, count);
    // A zero pointer from the native call becomes null; otherwise the result is a separate
    // collection owned by the new wrapper and deleted when that wrapper is disposed.
    IPageSourcesCollection ret = (cPtr == IntPtr.Zero) ? null : new IPageSourcesCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, IPageSource x) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_Insert(swigCPtr, index, IPageSource.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, IPageSourcesCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_InsertRange(swigCPtr, index, IPageSourcesCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static: makes a new owned collection from value and count, with the same null-on-zero-pointer
  /// rule as GetRange.
  /// </summary>
  public static IPageSourcesCollection Repeat(IPageSource value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_Repeat(IPageSource.getCPtr(value), count);
    IPageSourcesCollection ret = (cPtr == IntPtr.Zero) ? null : new IPageSourcesCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, IPageSourcesCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_SetRange(swigCPtr, index, IPageSourcesCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(IPageSource value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_Contains(swigCPtr, IPageSource.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(IPageSource value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_IndexOf(swigCPtr, IPageSource.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(IPageSource value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_LastIndexOf(swigCPtr, IPageSource.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native result. Contains, IndexOf and LastIndexOf likewise pass value as the handle
  /// from IPageSource.getCPtr, so a null value is sent as a zero handle.
  /// </summary>
  public bool Remove(IPageSource value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_IPageSourcesCollection_Remove(swigCPtr, IPageSource.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Walks the collection by index and reads Count again on each step. It keeps the Count taken at
  /// construction and detects a modification only through a change in Count.
  /// </summary>
  public sealed class IPageSourcesCollectionEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<IPageSource>, System.IDisposable {
    IPageSourcesCollection collectionRef;
    int currentIndex;
    object currentObject;
    int currentSize;

    public IPageSourcesCollectionEnumerator(IPageSourcesCollection collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      // Snapshot that MoveNext and Reset compare with the live Count.
      currentSize = collectionRef.Count;
    }
    
    /// <summary>
    /// Throws before the first MoveNext, and after any MoveNext that returned false, since that
    /// call sets currentObject to null. Example with 2 items: MoveNext reaches indices 0 and 1, the
    /// third call returns false and leaves the index at 1, so Current then throws "Collection
    /// modified." rather than "Enumeration finished.".
    /// </summary>
    public IPageSource Current {
      get {
        if (currentIndex == -1) {
          throw new System.InvalidOperationException("Enumeration not started.");
        }
        if (currentIndex > currentSize - 1) {
          throw new System.InvalidOperationException("Enumeration finished.");
        }
        if (currentObject == null) {
          throw new System.InvalidOperationException("Collection modified.");
        }
        return (IPageSource)currentObject;
      }
    }
    
    object System.Collections.IEnumerator.Current {
      get { return Current; }
    }
    
    public bool MoveNext() {
      int size = collectionRef.Count;
      // Advances only while a next index exists and Count still equals the snapshot. Example with
      // 3 items: indices 0, 1 and 2 are read and the fourth call returns false; if an item is
      // added after the second call, the third call sees 4 != 3 and returns false.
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
    /// Resets the position first and only then compares Count, so the enumerator is back at the
    /// start even when the exception is thrown.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }
    
    /// <summary>
    /// Releases nothing; it only returns the enumerator to its not-started state.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

}

}
