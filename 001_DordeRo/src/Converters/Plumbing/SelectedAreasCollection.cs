namespace DordeRo.Converters.Plumbing {
using System;
using System.Collections;
using System.Runtime.InteropServices;

/// <summary>
/// Container class for a collection of DordeRo.Converters.Plumbing.SelectedArea objects
/// </summary>
public class SelectedAreasCollection : global::System.IDisposable, global::System.Collections.IEnumerable
    , global::System.Collections.Generic.IList<SelectedArea>
{
  /// <summary>
  /// The native list is reached through swigCPtr, and swigCMemOwn decides whether this wrapper
  /// frees it. HandleRef ties the handle to this wrapper, so the GC cannot finalize the wrapper
  /// while a native call that uses it is still running.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// For internal use by the wrapper layer
  /// </summary>
  protected bool swigCMemOwn;

/// <summary>
/// For internal use by the wrapper layer
/// </summary>
internal object owner = null;

  /// <summary>
  /// When cMemoryOwn is true, this wrapper must delete the native list on dispose. When it is
  /// false, the native list is left for its other owner.
  /// </summary>
  internal SelectedAreasCollection(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
  /// NullReferenceException being raised here.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SelectedAreasCollection obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// For internal use by the wrapper layer
  /// </summary>
  ~SelectedAreasCollection() {    Dispose(false);  }

  /// <summary>
  /// Releases the native resources held by the SelectedAreasCollection.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    // Finalization is suppressed only after the native list has been released, because the
    // finalizer would have nothing left to do.
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// For internal use by the wrapper layer
  /// </summary>
  protected virtual void Dispose(bool disposing) {
        // The ownership flag is cleared before the delete call and the handle is zeroed
        // afterwards. A second Dispose therefore never deletes the same native list twice.
        lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Converters_Plumbing_SelectedAreasCollection(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// For internal use by the wrapper layer
  /// </summary>
  public SelectedAreasCollection(global::System.Collections.ICollection c) : this() {
    // The native list already exists when this check runs. If the check throws, the finalizer
    // still frees that list.
    if (c == null)
      throw new global::System.ArgumentNullException("c");
    // Every element must be a SelectedArea. Any other type makes the foreach cast throw
    // InvalidCastException after the earlier elements have already been added.
    foreach (SelectedArea element in c) {
      this.Add(element);
    }
  }


  /// <summary>
  /// For internal use by the wrapper layer
  /// </summary>
  public static implicit operator SelectedAreasCollection(SelectedArea[] inVal) {
    // A null array makes the foreach throw NullReferenceException. Null elements reach the native
    // side as zero handles.
    var col = new SelectedAreasCollection();
    foreach (SelectedArea elem in inVal) {
      col.Add(elem);
    }

    return col;
  }


  /// <summary>
  /// For internal use by the wrapper layer
  /// </summary>
  public static implicit operator SelectedArea[](SelectedAreasCollection inVal) {
    // The array is sized to Count before copying, so the length check in CopyTo passes exactly.
    var arr = new SelectedArea[inVal.Count];
    inVal.CopyTo(arr);
    return arr;
  }


  /// <summary>
  /// For internal use by the wrapper layer
  /// </summary>
  public static implicit operator SelectedAreasCollection(global::System.Collections.Generic.List<SelectedArea> inVal) {
    var col = new SelectedAreasCollection();
    foreach (SelectedArea elem in inVal) {
      col.Add(elem);
    }

    return col;
  }


  /// <summary>
  /// For internal use by the wrapper layer
  /// </summary>
  public static implicit operator global::System.Collections.Generic.List<SelectedArea>	(SelectedAreasCollection inVal) {
    // List<T> sees this type as ICollection<T>, so it fills itself through Count and CopyTo(array,
    // 0) rather than through the enumerator.
    return new global::System.Collections.Generic.List<SelectedArea>	(inVal);
  }

  /// <summary>
  /// Determines if the SelectedAreasCollection is of a fixed size.
  /// </summary>
  public bool IsFixedSize {
    get {
      // The list grows and shrinks through Add, Insert and the Remove methods.
      return false;
    }
  }

  /// <summary>
  /// Determines if the SelectedAreasCollection is read-only.
  /// </summary>
  public bool IsReadOnly {
    get {
      return false;
    }
  }

  /// <summary>
  /// Gets or sets the SelectedArea object at the specified index
  /// </summary>
  public SelectedArea this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Gets or sets the number of elements that the SelectedAreasCollection can contain.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // Anything below Count is rejected. With a non-negative Count that includes every negative
      // value, so the uint cast below does not wrap. For example, with Count 5, Capacity = 3
      // throws and Capacity = 10 reserves room for 10.
      if (value < (int)size())
        throw new global::System.ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)(value));
    }
  }

  /// <summary>
  /// Gets the number of elements contained in the SelectedAreasCollection.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  /// <summary>
  /// For internal use by the wrapper layer
  /// </summary>
  public bool IsSynchronized {
    get {
      // No lock guards element access; only Dispose takes a lock.
      return false;
    }
  }

  /// <summary>
  /// For internal use by the wrapper layer
  /// </summary>
  public void CopyTo(SelectedArea[] array) {
    // Copies the whole list to the start of array, and throws if array is shorter than Count.
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// For internal use by the wrapper layer
  /// </summary>
  public void CopyTo(SelectedArea[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// For internal use by the wrapper layer
  /// </summary>
  public void CopyTo(int index, SelectedArea[] array, int arrayIndex, int count) {
    // The checks run in this order, so a null array is reported before any range problem. Nothing
    // is written to array unless every check passes.
    if (array == null)
      throw new global::System.ArgumentNullException("array");
    if (index < 0)
      throw new global::System.ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new global::System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new global::System.ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new global::System.ArgumentException("Multi dimensional array.", "array");
    // Bounds are checked as sums. With Count 4, index 2 and count 3, the sum 2 + 3 = 5 exceeds 4,
    // so nothing is copied.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new global::System.ArgumentException("Number of elements to copy is too large.");
    // Each element is read through getitemcopy, one native call per element.
    for (int i = 0; i < count; i++)
      array.SetValue(getitemcopy(index + i), arrayIndex + i);
  }

  /// <summary>
  /// Both interface enumerators and the public GetEnumerator return the same enumerator type, which
  /// records Count when it is created.
  /// </summary>
  global::System.Collections.Generic.IEnumerator<SelectedArea> global::System.Collections.Generic.IEnumerable<SelectedArea>.GetEnumerator() {
    return new SelectedAreasCollectionEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new SelectedAreasCollectionEnumerator(this);
  }

  /// <summary>
  /// Returns an enumerator that can iterate through the SelectedAreasCollection.
  /// </summary>
  public SelectedAreasCollectionEnumerator GetEnumerator() {
    return new SelectedAreasCollectionEnumerator(this);
  }

  /// <summary>
  /// Removes all elements from the SelectedAreasCollection.
  /// </summary>
  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_Clear(swigCPtr);
    // A native error is recorded rather than thrown across the call boundary. This check rethrows
    // it as a managed exception, and every native call below is followed by the same check.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds an object to the end of the SelectedAreasCollection.
  /// </summary>
  /// <param name="x">The object to be added to the end of the SelectedAreasCollection. The value can be null.</param>
  public void Add(SelectedArea x) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_Add(swigCPtr, SelectedArea.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Initializes a new instance of the DordeRo.Converters.Plumbing.SelectedAreasCollection class that is empty and has the default initial capacity.
  /// </summary>
  public SelectedAreasCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_SelectedAreasCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Initializes a new instance of the DordeRo.Converters.Plumbing.SelectedAreasCollection class that contains elements copied from the specified collection and that has the same initial capacity as the number of elements copied.
  /// </summary>
  public SelectedAreasCollection(SelectedAreasCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_SelectedAreasCollection__SWIG_1(SelectedAreasCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Initializes a new instance of the DordeRo.Converters.Plumbing.SelectedAreasCollection class that is empty and has the specified initial capacity.
  /// </summary>
  public SelectedAreasCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Converters_Plumbing_SelectedAreasCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private SelectedArea getitemcopy(int index) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_getitemcopy(swigCPtr, index);
    // A zero pointer gives null. Otherwise a new wrapper is built on each call, so two reads of
    // one index give distinct objects.
    SelectedArea ret = (cPtr == global::System.IntPtr.Zero) ? null : new SelectedArea(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private SelectedArea getitem(int index) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_getitem(swigCPtr, index);
    // The indexer reads through here, so each get builds a new wrapper object.
    SelectedArea ret = (cPtr == global::System.IntPtr.Zero) ? null : new SelectedArea(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, SelectedArea val) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_setitem(swigCPtr, index, SelectedArea.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds the elements of a SelectedAreasCollection to the end of the SelectedAreasCollection.
  /// </summary>
  /// <param name="values">The SelectedAreasCollection whose elements should be added to the end of the SelectedAreasCollection. The collection itself cannot be null, but it can contain elements that are null.</param>
  public void AddRange(SelectedAreasCollection values) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_AddRange(swigCPtr, SelectedAreasCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a shallow copy of a range of elements in the source  SelectedAreasCollection.
  /// </summary>
  public SelectedAreasCollection GetRange(int index, int count) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_GetRange(swigCPtr, index, count);
    // A zero pointer gives null. Otherwise the returned wrapper owns the new native list and frees
    // it when disposed or finalized.
    SelectedAreasCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new SelectedAreasCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts an element into the SelectedAreasCollection at the specified index.
  /// </summary>
  /// <param name="x">The SelectedArea to insert. The value can be null.</param>
  /// <param name="index">The zero-based index at which value should be inserted.</param>
  public void Insert(int index, SelectedArea x) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_Insert(swigCPtr, index, SelectedArea.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Inserts the elements of a SelectedAreasCollection into the SelectedAreasCollection at the specified index.
  /// </summary>
  /// <param name="values">The SelectedAreasCollection whose elements should be inserted into the SelectedAreasCollection. The collection itself cannot be null, but it can contain elements that are null.</param>
  /// <param name="index">The zero-based index at which the new elements should be inserted.</param>
  public void InsertRange(int index, SelectedAreasCollection values) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_InsertRange(swigCPtr, index, SelectedAreasCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes the element at the specified index of the SelectedAreasCollection.
  /// </summary>
  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes a range of elements from the SelectedAreasCollection.
  /// </summary>
  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a SelectedAreasCollection containing a repeated value.
  /// </summary>
  public static SelectedAreasCollection Repeat(SelectedArea value, int count) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_Repeat(SelectedArea.getCPtr(value), count);
    // Ownership works as in GetRange: the returned wrapper owns the new native list.
    SelectedAreasCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new SelectedAreasCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverses the order of the elements in the entire SelectedAreasCollection.
  /// </summary>
  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reverses the order of the elements in the specified range.
  /// </summary>
  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the elements of a SelectedAreasCollection over a range of elements in the SelectedAreasCollection.
  /// </summary>
  public void SetRange(int index, SelectedAreasCollection values) {
    DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_SetRange(swigCPtr, index, SelectedAreasCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Determines whether an element is in the SelectedAreasCollection.
  /// </summary>
  /// <param name="value">The SelectedArea to locate in the SelectedAreasCollection. The value can be null.</param>
  public bool Contains(SelectedArea value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_Contains(swigCPtr, SelectedArea.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Searches for the specified SelectedArea and returns the zero-based index of the first occurrence within the entire SelectedAreasCollection.
  /// </summary>
  public int IndexOf(SelectedArea value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_IndexOf(swigCPtr, SelectedArea.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Searches for the specified SelectedArea and returns the zero-based index of the last occurrence within the entire SelectedAreasCollection.
  /// </summary>
  public int LastIndexOf(SelectedArea value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_LastIndexOf(swigCPtr, SelectedArea.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the first occurrence of a specific SelectedArea from the SelectedAreasCollection.
  /// </summary>
  /// <param name="value">The SelectedArea to remove from the SelectedAreasCollection. The value can be null.</param>
  public bool Remove(SelectedArea value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Converters_Plumbing_SelectedAreasCollection_Remove(swigCPtr, SelectedArea.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Simple SelectedAreasCollection enumerator
  /// </summary>
  public sealed class SelectedAreasCollectionEnumerator : global::System.Collections.IEnumerator
    , global::System.Collections.Generic.IEnumerator<SelectedArea>
  {
    /// <summary>
    /// currentSize is the Count seen at creation, and any later change in Count ends enumeration.
    /// Replacing an element while Count stays the same is not detected.
    /// </summary>
    private SelectedAreasCollection collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    /// <summary>
    /// Initializes a new instance of the <see cref="SelectedAreasCollectionEnumerator"/> class.
    /// </summary>
    public SelectedAreasCollectionEnumerator(SelectedAreasCollection collection) {
      collectionRef = collection;
      // -1 means the position is before the first element, so Current throws until MoveNext
      // succeeds.
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Gets the SelectedArea item in the collection at the current position of the enumerator
    /// </summary>
    public SelectedArea Current {
      get {
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        // currentObject is cleared whenever MoveNext returns false, so Current throws after a
        // failed move.
        if (currentObject == null)
          throw new global::System.InvalidOperationException("Collection modified.");
        return (SelectedArea)currentObject;
      }
    }

    object	global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }
    /// <summary>
    /// Advances the enumerator to the next SelectedArea item of the collection.
    /// </summary>
    /// <returns>
    /// True if the enumerator was successfully advanced to the next element; False if the enumerator has passed the end of the collection.
    /// </returns>
    public bool MoveNext() {
      int size = collectionRef.Count;
      // The enumerator advances only while the next index is in range and Count still equals the
      // recorded size. For example, if it was created with Count 3 and an Add makes Count 4, the
      // next MoveNext returns false.
      bool moveOkay = (currentIndex + 1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Each step reads through the indexer, so it costs a native call and yields a new wrapper.
        currentObject = collectionRef[currentIndex];
        return true;
      } else {
        currentObject = null;
        return false;
      }
    }

    /// <summary>
    /// Sets the enumerator to its initial position, which is before the first element in the collection.
    /// </summary>
    public void Reset() {
      // The position is reset before the check, so even when Reset throws, the enumerator is back
      // before the first element.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new global::System.InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Faux dispose.
    /// </summary>
    public void Dispose() {
      // The enumerator holds no native resource; only its position is cleared.
      currentIndex = -1;
      currentObject = null;
    }
  }

}
}
