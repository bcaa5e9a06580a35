namespace DordeRo.Imaging {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;



/// <summary>
/// A collection that stores <see cref="OcrLine"/> objects.
/// </summary>
[SerializableAttribute()]
public class OcrLinesCollection : IDisposable, IEnumerable, IList<OcrLine> {
  /// <summary>
  /// Wraps a native list of lines. Every read through the indexer, CopyTo or the enumerator returns
  /// a new OcrLine wrapper that owns its pointer; if the caller does not dispose it, its finalizer
  /// does.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Holding a parent object here keeps it reachable for as long as this collection is.
  /// </summary>
  internal object owner;

  /// <summary>
  /// Unlike OcrLine, no native size is queried and no memory pressure is added.
  /// </summary>
  internal OcrLinesCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OcrLinesCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer to delete unmanaged memory resources.
  /// </summary>
  ~OcrLinesCollection() {
    Dispose(false);
  }

  /// <summary>
  /// Disposes of the OcrLinesCollection instance.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Disposes of the OcrLinesCollection instance.
  /// </summary>
  /// <param name="disposing">
  /// If true, the instance is being disposed by user action.
  /// If false, the instance is being destroyed by the garbage collector.
  /// </param>
  /// <remarks>
  /// This is a virtual function, meaning if you override this function (which
  /// is unlikely) your override HAS to call this function, or all unmanaged
  /// memory associated with this instance will not be properly destructed, which
  /// means you will have a memory leak.
  /// </remarks>
  protected virtual void Dispose(bool disposing) {
    // The lock, plus clearing the flag before the delete call, means the native list is deleted at
    // most once. Lines handed out earlier are separate wrappers and are not disposed here.
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Imaging_OcrLinesCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Create a new instance of the OcrLinesCollection class.
  /// </summary>
  /// <param name="c">An <see cref="OcrLine"/> System.Collections.ICollection object.</param>
  public OcrLinesCollection(System.Collections.ICollection c) : this() {
    // Each element is cast to OcrLine, so any other element type throws InvalidCastException; a
    // null element is passed on as a zero handle.
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (OcrLine o in c)
      Add(o);
  }

  /// <summary>
  /// Implicitly converts a <see cref="OcrLine"/> array into an <see cref="OcrLinesCollection"/>.
  /// </summary>
  /// <param name="inVal">The <see cref="OcrLine"/> array to convert.</param>
  /// <returns>The converted <see cref="OcrLinesCollection"/>.</returns>
  public static implicit operator OcrLinesCollection(OcrLine[] inVal) {
    OcrLinesCollection ret = new OcrLinesCollection();
    // A null array throws NullReferenceException in the foreach.
    foreach (OcrLine o in inVal)
      ret.Add(o);
    return ret;
  }

  /// <summary>
  /// Implicitly converts a <see cref="OcrLinesCollection"/> into an <see cref="OcrLine"/> array.
  /// </summary>
  /// <param name="inVal">The <see cref="OcrLinesCollection"/> to convert.</param>
  /// <returns>The converted <see cref="OcrLine"/> array.</returns>
  public static implicit operator OcrLine[](OcrLinesCollection inVal) {
    // Elements come from CopyTo, so each array slot is a new wrapper that owns its pointer. A null
    // collection throws NullReferenceException.
    OcrLine[] ret = new OcrLine[inVal.Count];
    inVal.CopyTo(ret);
    return ret;
  }

  /// <summary>
  /// Implicitly converts a <see cref="List{OcrLine}"/> into an <see cref="OcrLinesCollection"/>.
  /// </summary>
  /// <param name="inVal">The <see cref="List{OcrLine}"/> to convert.</param>
  /// <returns>The converted <see cref="OcrLinesCollection"/>.</returns>
  public static implicit operator OcrLinesCollection(List<OcrLine> inVal) {
    OcrLinesCollection ret = new OcrLinesCollection();
    foreach (OcrLine o in inVal)
      ret.Add(o);
    return ret;
  }

  /// <summary>
  /// Implicitly converts a <see cref="OcrLinesCollection"/> into a <see cref="List{OcrLine}"/>.
  /// </summary>
  /// <param name="inVal">The <see cref="OcrLinesCollection"/> to convert.</param>
  /// <returns>The converted <see cref="List{OcrLine}"/>.</returns>
  public static implicit operator List<OcrLine>(OcrLinesCollection inVal) {
    // List<T> sees ICollection<OcrLine> here and fills itself through Count and CopyTo, not
    // through the enumerator.
    return new List<OcrLine>(inVal);
  }

  /// <summary>
  /// Gets a value indicating whether the <see cref="OcrLinesCollection" /> has a fixed size.
  /// </summary>
  /// <value>
  /// <see langword="true" />, the <see cref="OcrLinesCollection" /> has a fixed
  /// size; otherwise, <see langword="false" />.
  /// </value>
  public bool IsFixedSize {
    get {
      // Add, Insert and Remove are all allowed; IsReadOnly below is false as well.
      return false;
    }
  }

  /// <summary>
  /// Gets a value indicating whether the <see cref="OcrLinesCollection" /> is read-only.
  /// </summary>
  /// <value>
  /// <see langword="true" />, if the <see cref="OcrLinesCollection" /> is read-only; otherwise,
  /// <see langword="false" />.
  /// </value>
  public bool IsReadOnly {
    get {
      return false;
    }
  }

  /// <summary>
  /// Gets or sets the <see cref="OcrLine" /> at a given index in the <see cref="OcrLinesCollection" />.
  /// </summary>
  /// <param name="index">The index of the <see cref="OcrLine" /> to get.</param>
  /// <returns>
  /// The <see cref="OcrLine" /> with a given index.
  /// </returns>
  public OcrLine this[int index] {
    // Each get builds a new wrapper, so reading the same index twice gives two objects; compare
    // them with == or Equals, not by reference.
    get { return getitem(index); }
    set { setitem(index, value); }
  }

  /// <summary>
  /// Gets or sets the capacity of the <see cref="OcrLinesCollection"/>.
  /// </summary>
  /// <value>
  /// The number of elements that the <see cref="OcrLinesCollection"/> can contain.
  /// </value>
  /// <exception cref="ArgumentOutOfRangeException">
  /// <para>Value is less than zero.</para>
  /// <para>Value is less than the current number of elements in <see cref="OcrLinesCollection"/>.</para>
  /// </exception>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // A negative value always fails this check because Count is never below zero, so the uint
      // cast below sees only accepted values. For example, with Count 5, setting 3 throws and
      // setting 10 reserves room for 10.
      if (value < (int)size())
        throw new ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)value);
    }  
  }

  /// <summary>
  /// Gets the number of <see cref="OcrLine"/> in the <see cref="OcrLinesCollection"/>.
  /// </summary>
  public int Count {
    get {
      // The native size is unsigned; the cast relies on it fitting in an int.
      return (int)size();
    }
  }

  /// <summary>
  /// Gets a value indicating whether the <see cref="OcrLinesCollection"/> is synchronized.
  /// </summary>
  public bool IsSynchronized {
    get {
      // No internal locking guards element operations; only Dispose takes a lock.
      return false;
    }
  }

  /// <summary>
  /// Copies the <see cref="OcrLinesCollection"/> or a portion of it to an <see cref="OcrLine"/> array.
  /// </summary>
  /// <param name="array"><para>The one-dimensional <see cref="OcrLine"/> array that is the destination of the elements copied.</para></param>
  /// <exception cref="ArgumentNullException">Array is a null reference.</exception>
  /// <exception cref="ArgumentException">The number of elements in the source OcrLinesCollection is greater than the available space in the destination array.</exception>
  /// <remarks>
  /// This method copies all elements of the <see cref="OcrLinesCollection"/> into the specified array.
  /// </remarks>
  public void CopyTo(OcrLine[] array) {
    // Copies the whole list to the start of the array; an array shorter than Count throws
    // ArgumentException.
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// Copies the <see cref="OcrLinesCollection"/> elements to an existing one-dimensional <see cref="OcrLine"/>. The copy starts at the specified destination index.
  /// </summary>
  /// <param name="array"><para>The one-dimensional <see cref="OcrLine"/> array that is the destination of the elements copied.</para></param>
  /// <param name="arrayIndex">The zero-based relative index in array where copying begins.</param>
  /// <exception cref="ArgumentNullException">Array is a null reference.</exception>
  /// <exception cref="ArgumentException">The number of elements in the source OcrLinesCollection is greater than the available space from arrayIndex to the end of the destination array.</exception>
  public void CopyTo(OcrLine[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Copies a range of elements from the <see cref="OcrLinesCollection"/> to an existing <see cref="OcrLine"/> one-dimensional array, starting at the specified array index.
  /// </summary>
  /// <param name="index">The zero-based index in the source OcrLinesCollection at which copying begins.</param>
  /// <param name="array">The one-dimensional <see cref="OcrLine"/> array that is the destination of the elements copied.</param>
  /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
  /// <param name="count">The number of elements to copy.</param>
  /// <exception cref="ArgumentNullException">Array is a null reference.</exception>
  /// <exception cref="ArgumentOutOfRangeException">Index is less than zero.</exception>
  /// <exception cref="ArgumentOutOfRangeException">ArrayIndex is less than zero.</exception>
  /// <exception cref="ArgumentOutOfRangeException">Count is less than zero.</exception>
  /// <exception cref="ArgumentException">Array is multidimensional.</exception>
  /// <exception cref="ArgumentException">Count is greater than the number of elements from index to the end of the source OcrLinesCollection.</exception>
  /// <exception cref="ArgumentException">Count is greater than the number of elements from arrayIndex to the end of the destination array.</exception>
  /// <remarks>
  /// This method copies a range of elements from the <see cref="OcrLinesCollection"/> to an existing <see cref="OcrLine"/>. 
  /// The <see cref="OcrLine"/> array must have enough capacity to accommodate the elements to be copied.
  /// </remarks>
  public void CopyTo(int index, OcrLine[] array, int arrayIndex, int count) {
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
    // For example, with Count 5, index 3 and count 3 throw because 3 + 3 = 6 exceeds 5. Likewise,
    // arrayIndex 2 with count 3 into a 4-slot array throws, since 2 + 3 = 5 > 4.
    if (index + count > this.Count || arrayIndex + count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Nothing is written until all checks pass, and count 0 copies nothing. Each slot gets its own
    // owning wrapper.
    for (int i = 0; i < count; i++)
  	  array.SetValue(getitemcopy(index + i), arrayIndex + i);
  }

  IEnumerator<OcrLine> IEnumerable<OcrLine>.GetEnumerator() {
    return new OcrLinesCollectionEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new OcrLinesCollectionEnumerator(this);
  }

  /// <summary>
  /// Returns an enumerator that can iterate through the <see cref="OcrLinesCollection"/>.
  /// </summary>
  /// <returns>An <see cref="OcrLinesCollectionEnumerator"/> for the entire <see cref="OcrLinesCollection"/>.</returns>
  public OcrLinesCollectionEnumerator GetEnumerator() {
    return new OcrLinesCollectionEnumerator(this);
  }

  /// <summary>
  /// An enumerator that can iterate through the <see cref="OcrLinesCollection"/>.
  /// </summary>
  public sealed class OcrLinesCollectionEnumerator : IEnumerator, IEnumerator<OcrLine>, IDisposable {
    /// <summary>
    /// Holds the Count at creation. Only a change in Count counts as modification, so replacing or
    /// reordering elements does not stop enumeration.
    /// </summary>
    private OcrLinesCollection collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    /// <summary>
    /// Initializes a new instance of the <see cref="OcrLinesCollectionEnumerator" /> class.
    /// </summary>
    /// <param name="collection">The <see cref="OcrLinesCollection" />.</param>
    public OcrLinesCollectionEnumerator(OcrLinesCollection collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;

    }

    /// <summary>
    /// Gets the current <see cref="OcrLine" /> in the <see cref="OcrLinesCollection" />.
    /// </summary>
    /// <value>
    /// The current <see cref="OcrLine" /> in the <see cref="OcrLinesCollection" />.
    /// </value>
    public OcrLine Current {
      get {
	// Checked in this order: not started, past the end, then a cleared current element.
	if (currentIndex == -1)
	  throw new InvalidOperationException("Enumeration not started.");
	if (currentIndex > currentSize - 1)
	  throw new InvalidOperationException("Enumeration finished.");
	// currentObject is null after MoveNext has returned false, including when Count changed
	// mid-way.
	if (currentObject == null)
	  throw new InvalidOperationException("Collection modified.");
	return (OcrLine)(currentObject);
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
	return (Current);
      }
    }

    /// <summary>
    /// Advances the enumerator to the next element in the <see cref="OcrLinesCollection" />.
    /// </summary>
    /// <returns><c>true</c> if the enumerator was successfully advanced to the next element; <c>false</c> if the enumerator has passed the end of the <see cref="OcrLinesCollection" />.</returns> 
    public bool MoveNext() {
      int size = collectionRef.Count;
      // For example, an enumerator created over 3 lines sees a Count of 4 after one Add. MoveNext
      // then returns false instead of moving on, and Current reports the collection as modified.
      bool moveOkay = (currentIndex + 1 < size) && (size == this.currentSize);
      if (moveOkay) {
	currentIndex++;
	// Each step fetches a fresh wrapper through the indexer.
	currentObject = collectionRef[currentIndex];
	return moveOkay;
      } else {
	currentObject = null;
	return moveOkay;
      }
    }

    /// <summary>
    ///  Sets the enumerator to its initial position, which is before the first element in the <see cref="OcrLinesCollection" />.
    /// </summary>
    public void Reset() {
      // The position is cleared before the check, so even a throwing Reset leaves the enumerator
      // before the first element. The stored Count is not refreshed, so after a change MoveNext
      // keeps returning false.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
	throw new InvalidOperationException("Collection modified.");
      }
    }
    
    /// <summary>
    /// Disposes the enumerator.
    /// </summary>
    public void Dispose() {
      // Only the position is cleared; neither the collection nor the current line is disposed.
      currentIndex = -1;
      currentObject = null;
    }
  }

  /// <summary>
  /// Removes all elements from the <see cref="OcrLinesCollection"/>.
  /// </summary>
  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends an object to the end of the <see cref="OcrLinesCollection"/>.
  /// </summary>
  /// <param name="x">The <see cref="OcrLine"/> to be added to the end of the OcrLinesCollection.</param>
  public void Add(OcrLine x) {
    // A null line is passed to the native side as a zero handle.
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_Add(swigCPtr, OcrLine.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Create a new instance of the OcrLinesCollection class.
  /// </summary>
  public OcrLinesCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_OcrLinesCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Create a new instance of the OcrLinesCollection class.
  /// </summary>
  /// <param name="other">An existing <see cref="OcrLinesCollection"/>.</param>
  public OcrLinesCollection(OcrLinesCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_OcrLinesCollection__SWIG_1(OcrLinesCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Create a new instance of the OcrLinesCollection class.
  /// </summary>
  /// <param name="capacity">The number of elements that the new <see cref="OcrLinesCollection"/> can contain.</param>
  public OcrLinesCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_OcrLinesCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private OcrLine getitemcopy(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_getitemcopy(swigCPtr, index);
    // A zero pointer gives null; otherwise the caller receives a new wrapper that owns its
    // pointer.
    OcrLine ret = (cPtr == IntPtr.Zero) ? null : new OcrLine(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private OcrLine getitem(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_getitem(swigCPtr, index);
    // As in getitemcopy, each call returns one new owning wrapper, never a cached one.
    OcrLine ret = (cPtr == IntPtr.Zero) ? null : new OcrLine(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, OcrLine val) {
    // A null value is passed as a zero handle; this wrapper keeps no reference to val.
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_setitem(swigCPtr, index, OcrLine.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends the specified <see cref="OcrLinesCollection"/> to the end of this list.
  /// </summary>
  /// <param name="values">An <see cref="OcrLinesCollection"/> whose elements should be added to the end of the list.
  /// The collection itself cannot be null, but it can contain elements that are null.</param>
  public void AddRange(OcrLinesCollection values) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_AddRange(swigCPtr, OcrLinesCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Retrieves a range of elements.
  /// </summary>
  /// <param name="index">The zero-based starting index of the range of elements to retrieve.</param>
  /// <param name="count">The number of elements to retrieve.</param>
  /// <returns><para>An <see cref="OcrLinesCollection"/> that contains the specified range of elements from the <see cref="OcrLinesCollection"/>.</para></returns>
  /// <exception cref="ArgumentOutOfRangeException">
  /// <para>Index is less than zero.</para>
  /// <para>-or-</para>
  /// <para>Index is equal to or greater than Count.</para>
  /// </exception>
  /// <exception cref="ArgumentException"><para>Count is less than zero.</para><para>-or-</para><para>Index and count do not denote a valid range of elements in the OcrLinesCollection.</para></exception>
  public OcrLinesCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_GetRange(swigCPtr, index, count);
    // The returned collection owns its own native list and needs its own disposal; it is null if
    // the native call returns no list.
    OcrLinesCollection ret = (cPtr == IntPtr.Zero) ? null : new OcrLinesCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts an element into the <see cref="OcrLinesCollection"/> at the specified index.
  /// </summary>
  /// <param name="index">The zero-based index at which value should be inserted.</param>
  /// <param name="x">The <see cref="OcrLine"/> to insert.</param>
  /// <exception cref="ArgumentOutOfRangeException"><para>Index is less than zero.</para><para>-or-</para><para>Index is equal to or greater than Count.</para></exception>
  /// <remarks>Inserts an element into the <see cref="OcrLinesCollection"/> at the specified index. 
  /// Each element is shifted to the next index position to make room for the value.
  /// <para>The index is zero-based: index = 0 inserts value at the front of the <see cref="OcrLinesCollection"/>; 
  /// index = Count inserts value at the end.</para></remarks>
  public void Insert(int index, OcrLine x) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_Insert(swigCPtr, index, OcrLine.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Inserts the elements of a <see cref="OcrLinesCollection"/> at the specified index of the <see cref="OcrLinesCollection"/>.
  /// </summary>
  /// <param name="index">The zero-based index at which the new elements should be inserted.</param>
  /// <param name="values">An <see cref="OcrLinesCollection"/> containing the elements to insert.</param>
  /// <exception cref="ArgumentOutOfRangeException">Index is less than zero.</exception>
  /// <exception cref="ArgumentOutOfRangeException">Index is greater than Count.</exception>
  /// <remarks>Inserts the elements of an <see cref="OcrLinesCollection" /> at the specified index of the <see cref="OcrLinesCollection"/>. 
  /// Each element is shifted upward to a higher index in order to make room.</remarks>
  public void InsertRange(int index, OcrLinesCollection values) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_InsertRange(swigCPtr, index, OcrLinesCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes the element at the specified index of the <see cref="OcrLinesCollection"/>.
  /// </summary>
  /// <param name="index">The zero-based index of the element to remove.</param>
  /// <exception cref="ArgumentOutOfRangeException">
  /// <para>Index is less than zero.</para>
  /// <para>-or-</para>
  /// <para>Index is equal to or greater than Count.</para>
  /// </exception>
  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes a range of elements from the <see cref="OcrLinesCollection"/>.
  /// </summary>
  /// <param name="index">The zero-based starting index of the range of elements to remove.</param>
  /// <param name="count">The number of elements to remove.</param>
  /// <exception cref="System.ArgumentOutOfRangeException">
  /// <para>Index is less than zero.</para>
  /// <para>-or-</para>
  /// <para>Index is equal to or greater than Count.</para>
  /// </exception>
  /// <exception cref="System.ArgumentException"><para>Count is less than zero.</para><para>-or-</para><para>Index and count do not denote a valid range of elements in the OcrLinesCollection.</para></exception>
  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an <see cref="OcrLinesCollection"/> with at least the specified capacity.
  /// </summary>
  /// <param name="value">The <see cref="OcrLine"/> value.</param>
  /// <param name="count">The number of times to repeat the specified value.</param>
  /// <returns>An <see cref="OcrLinesCollection"/> containing a value repeated a specified number of times.</returns>
  public static OcrLinesCollection Repeat(OcrLine value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_Repeat(OcrLine.getCPtr(value), count);
    // Same ownership as GetRange; being static, it involves no existing collection.
    OcrLinesCollection ret = (cPtr == IntPtr.Zero) ? null : new OcrLinesCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverses the order of the elements in the entire <see cref="OcrLinesCollection"/>.
  /// </summary>
  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reverses the order of the elements in the specified range.
  /// </summary>
  /// <param name="index">The zero-based starting index of the range to reverse.</param>
  /// <param name="count">The number of elements in the range to reverse.</param>
  /// <exception cref="ArgumentOutOfRangeException">
  /// <para>Index is less than zero.</para>
  /// <para>-or-</para>
  /// <para>Index is equal to or greater than Count.</para>
  /// </exception>
  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the elements of a collection over a range of elements in a <see cref="OcrLinesCollection"/>.
  /// </summary>
  /// <param name="index">The zero-based <see cref="OcrLinesCollection"/> index at which to start copying the elements of values.</param>
  /// <param name="values">An <see cref="OcrLinesCollection"/> whose elements should be added to the end of the <see cref="OcrLinesCollection"/>.
  /// The collection itself cannot be null, but it can contain elements that are null.</param>
  public void SetRange(int index, OcrLinesCollection values) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_SetRange(swigCPtr, index, OcrLinesCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Determines whether an element is in the <see cref="OcrLinesCollection"/>.
  /// </summary>
  /// <param name="value">The <see cref="OcrLine"/> to locate in the <see cref="OcrLinesCollection"/>.</param>
  /// <returns><c>true</c> if value is found in the <see cref="OcrLinesCollection"/>; otherwise, <c>false</c>.</returns>
  public bool Contains(OcrLine value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_Contains(swigCPtr, OcrLine.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>  
  /// Searches for the specified <see cref="OcrLine"/> and returns the zero-based index of the first 
  /// occurrence within the entire <see cref="OcrLinesCollection"/>.
  /// </summary>
  /// <param name="value">The <see cref="OcrLine"/> to locate in the <see cref="OcrLinesCollection"/>.</param>
  /// <returns>The zero-based index of the first occurrence of value within the entire <see cref="OcrLinesCollection"/>, 
  /// if found; otherwise, –1.</returns>
  public int IndexOf(OcrLine value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_IndexOf(swigCPtr, OcrLine.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>    
  /// Searches for the specified <see cref="OcrLine"/> and returns the zero-based index of the last occurrence within the entire <see cref="OcrLinesCollection"/>.
  /// </summary>
  /// <param name="value">The <see cref="OcrLine"/> to locate in the <see cref="OcrLinesCollection"/>.</param>
  /// <returns>The zero-based index of the last occurrence of value within the entire <see cref="OcrLinesCollection"/>, 
  /// if found; otherwise, –1.</returns>
  public int LastIndexOf(OcrLine value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_LastIndexOf(swigCPtr, OcrLine.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the first occurrence of a specific object from the <see cref="OcrLinesCollection"/>.
  /// </summary>
  /// <param name="value">The <see cref="OcrLine"/> to remove from the <see cref="OcrLinesCollection"/>.</param>
  public bool Remove(OcrLine value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrLinesCollection_Remove(swigCPtr, OcrLine.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
