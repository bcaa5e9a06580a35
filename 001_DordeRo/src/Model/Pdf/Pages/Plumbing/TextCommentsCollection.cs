using System;
using System.Runtime.InteropServices;

namespace DordeRo.Model.Pdf.Pages.Plumbing {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Represents a strongly-typed collection of TextComment.
/// </summary>
public class TextCommentsCollection : global::System.IDisposable, global::System.Collections.IEnumerable, global::System.Collections.Generic.IList<TextComment>
  {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper cannot be finalized, and the
  /// native list freed, while a P/Invoke call that received this handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  internal object owner;


  //<summary>For internal use by the wrapper. 
  //Creates a new TextCommentsCollection instance. This constructor should be used with 
  //care.</summary>
  internal TextCommentsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  //<summary>For internal use by the wrapper. 
  //Gets the pointer for the TextCommentsCollection instance.</summary>
  internal static HandleRef getCPtr(TextCommentsCollection obj) {
    // A null wrapper becomes a zero handle. Passing null therefore reaches the native side as a
    // null pointer instead of throwing NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }


  //<summary>Releases unmanaged resources and performs other cleanup operations before the 
  //TextCommentsCollection instance is  reclaimed by garbage collection.</summary>
  ~TextCommentsCollection() {
    Dispose(false);
  }


  //<summary>Releases all resources used by TextCommentsCollection.</summary>
  public void Dispose() {
    Dispose(true);
    // Finalization is suppressed only after the native side has been released. If Dispose(true)
    // throws, the finalizer still gets its chance.
    global::System.GC.SuppressFinalize(this);
  }


  //<summary>Releases unmanaged and - optionally - managed resources</summary>
  protected virtual void Dispose(bool disposing) {
    // The owner flag is cleared before the native delete, and the handle is zeroed after it. A
    // second Dispose, or the finalizer running after an explicit Dispose, then finds a zero handle
    // and does nothing, so the native list is deleted at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper built with cMemoryOwn false only forgets its pointer here and leaves the
        // native list for its owner to free.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }


  //<summary>Gets or sets the element at the specified index. 
  //This member supports the framework infrastructure and is not intended to be used directly.</summary>
  //<param name="index"></param>
  public TextComment this[int index] {
    get {
      return getitem(index);
    } 
    set {
      setitem(index, value);
    }  
  }


  //<summary>Gets or sets the total number of elements the internal array 
  //can hold without resizing.</summary>
  //<value>The capacity.</value>
  public int Capacity {
    get {
      // Native sizes are unsigned and are cast to int for the .NET collection interfaces.
      return (int)capacity();
    } 
    set {
      // This check also blocks negative values before the uint cast. With Count at 3, setting
      // Capacity to -1 throws here, so reserve never receives 4294967295.
      if ((int)value < Count)
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }


  //<summary>Gets the number of elements contained in the TextCommentsCollection.</summary>
  public int Count {
    get {
      return (int)size();
    } 
  }


  //<summary>Gets a value indicating whether access to the collection is synchronized (thread-safe).</summary>
  //<value>true if access to the ICollection is synchronized (thread-safe); otherwise, false.</value>
  public bool IsSynchronized { 
    get {
      // No member except Dispose takes a lock, so concurrent access must be synchronized by the
      // caller.
      return false;
    }
  }


  //<summary>Copies the entire TextCommentsCollection collection to a compatible one-dimensional array, 
  //starting at the beginning of the target array.</summary>
  //<param name="array">The one-dimensional array that is the destination of the elements copied from 
  //TextCommentsCollection. The array must have zero-based indexing. </param>
  //<returns>Nothing.</returns>
  public void CopyTo(TextComment[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }


  //<summary>Copies the entire TextCommentsCollection collection to a compatible one-dimensional array, 
  //starting at the specified index of the target array.</summary>
  //<param name="array">The one-dimensional array that is the destination of the elements copied from 
  //TextCommentsCollection. The array must have zero-based indexing. </param>
  //<param name="arrayIndex">The zero-based index in array at which copying begins.</param>
  //<returns>Nothing.</returns>
  public void CopyTo(TextComment[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }


  //<summary>Copies a range of elements from the TextCommentsCollection collection to a compatible 
  //one-dimensional array, starting at the specified index of the target array.</summary>
  //<param name="index">The zero-based index in the source ICollection at which copying begins.</param>
  //<param name="array">The one-dimensional array that is the destination of the elements copied from  
  //TextCommentsCollection. The array must have zero-based indexing.</param>
  //<param name="arrayIndex">The zero-based index in array at which copying begins.</param>
  //<param name="count">The number of elements to copy.</param>
  //<returns>Nothing.</returns>
  public void CopyTo(int index, TextComment[] array, int arrayIndex, int count)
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
    // All arguments are checked before any element is written, so a rejected call leaves the array
    // untouched. With Count 5, index 3 and count 3, 3+3 is 6, which exceeds 5 and throws.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Elements are read through getitemcopy, one native call per element, rather than through the
    // indexer.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }


  /// <value>Gets a value indicating whether the IList has a fixed size.</value>
  public bool IsFixedSize {
    get {
      return false;
    }
  }


  /// <value>Gets a value indicating whether the IList is read-only.</value>
  public bool IsReadOnly {
    get {
      return false;
    }
  }


  //<summary>Returns an enumerator that can iterate through the TextCommentsCollection.</summary>
  global::System.Collections.Generic.IEnumerator<TextComment> global::System.Collections.Generic.IEnumerable<TextComment>.GetEnumerator() {
    // All three GetEnumerator overloads return the same enumerator type, so foreach gets the same
    // modification checks on every path.
    return new TextCommentsCollectionEnumerator(this);
  }


  //<summary>Returns an enumerator that can iterate through the TextCommentsCollection.</summary>
  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new TextCommentsCollectionEnumerator(this);
  }


  //<summary>Returns an enumerator that can iterate through the TextCommentsCollection.</summary>
  public TextCommentsCollectionEnumerator GetEnumerator() {
    return new TextCommentsCollectionEnumerator(this);
  }


  //<summary>Clears the current contents of the TextCommentsCollection.</summary>
  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_Clear(swigCPtr);
    // A native failure is recorded on the native side and rethrown here as a managed exception.
    // Every wrapper method makes this check straight after its native call.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  //<summary>Appends the specified TextComment to the end of the TextCommentsCollection.</summary>
  //<param name="x">The TextComment to append to the end of the TextCommentsCollection.</param>
  //<returns>Nothing.</returns>
  public void Add(TextComment x) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_Add(swigCPtr, TextComment.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  //<summary>Creates a new instance of the TextCommentsCollection class.</summary>
  public TextCommentsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  /// <summary>Creates a TextCommentsCollection with all of the elements of a collection.</summary>
  /// <param name="c">The collection whose elements are copied to the new list.</param>
  public TextCommentsCollection(global::System.Collections.ICollection c) : this() {
    // The native list was already created by this(). If the constructor throws here, the
    // half-built wrapper is left for its finalizer, which deletes the native list it owns.
    if (c == null)
      throw new global::System.ArgumentNullException("c");
    // The foreach casts each element to TextComment. A foreign element throws InvalidCastException
    // after earlier elements were already added.
    foreach (TextComment element in c) {
      this.Add(element);
    }
  }


  //<summary>Creates a new TextCommentsCollection that holds the elements of another TextCommentsCollection.</summary>
  //<param name="other">The other TextCommentsCollection.</param>
  public TextCommentsCollection(TextCommentsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection__SWIG_1(TextCommentsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  //<summary>Creates a new instance of the TextCommentsCollection class.</summary>
  //<param name="capacity">The initial number of elements that the collection can contain.</param>
  public TextCommentsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  private TextComment getitemcopy(int index) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_getitemcopy(swigCPtr, index);
    // The pending-exception check runs after the wrapper is built, so a pointer returned together
    // with a native error is still wrapped before the exception is thrown.
    TextComment ret = (cPtr == IntPtr.Zero) ? null : new TextComment(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  private TextComment getitem(int index) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_getitem(swigCPtr, index);
    TextComment ret = (cPtr == IntPtr.Zero) ? null : new TextComment(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  private void setitem(int index, TextComment val) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_setitem(swigCPtr, index, TextComment.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  //<summary>Adds the elements of another TextCommentsCollection to the current TextCommentsCollection.</summary>
  //<param name="values">The TextCommentsCollection to add.</param>
  public void AddRange(TextCommentsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_AddRange(swigCPtr, TextCommentsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  //<summary>Creates a shallow copy of a range of elements in the source TextCommentsCollection.</summary>
  //<param name="index">The zero-based TextCommentsCollection index at which the range starts.</param>
  //<param name="count">The number of elements in the range.</param>
  //<returns>A shallow copy of a range of elements in the source TextCommentsCollection.</returns>
  public TextCommentsCollection GetRange(int index, int count) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_GetRange(swigCPtr, index, count);
    // A zero pointer from the native side yields null instead of a wrapper. The wrapper that is
    // returned is created as owner of the new native list.
    TextCommentsCollection ret = (cPtr == IntPtr.Zero) ? null : new TextCommentsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  //<summary>Inserts an element into the TextCommentsCollection at the specified index.</summary>
  //<param name="index">The zero-based index at which value should be inserted.</param> 
  //<param name="x">The TextComment to insert.</param> 
  //<returns>Nothing.</returns>
  public void Insert(int index, TextComment x) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_Insert(swigCPtr, index, TextComment.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  //<summary>Inserts the elements of a TextCommentsCollection into the TextCommentsCollection at the specified index.</summary>
  //<param name="index">The index at which the new elements should be inserted.</param> 
  //<param name="values">The TextCommentsCollection to insert.</param> 
  //<returns>Nothing.</returns>
  public void InsertRange(int index, TextCommentsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_InsertRange(swigCPtr, index, TextCommentsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  //<summary>Removes the element at the specified index of the TextCommentsCollection.</summary>
  //<param name="index">The zero-based index of the element to remove.</param>
  //<returns>Nothing.</returns>
  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  //<summary>Removes a range of elements from the TextCommentsCollection.</summary>
  //<param name="index">The zero-based starting index of the range of elements to remove.</param>  
  //<param name="count">The number of elements to remove.</param>
  //<returns>Nothing.</returns>
  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  //<summary>Creates a TextCommentsCollection that contains the same TextComment element repeated multiple times.</summary>
  //<param name="value">The TextComment to be repeated.</param>
  //<param name="count">The number of times to repeat value.</param>
  //<returns>A TextCommentsCollection that contains the same TextComment element repeated multiple times.</returns>
  public static TextCommentsCollection Repeat(TextComment value, int count) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_Repeat(TextComment.getCPtr(value), count);
    // As with GetRange, a zero pointer gives null, and the returned wrapper is created as owner of
    // the native list.
    TextCommentsCollection ret = (cPtr == IntPtr.Zero) ? null : new TextCommentsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  //<summary>Reverses the contents of the whole TextCommentsCollection.</summary>
  //<returns>Nothing.</returns>
  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  //<summary>Reverses the order of the elements in the specified range.</summary>
  //<param name="index">The zero-based starting index of the range to reverse.</param>
  //<param name="count">The number of elements in the range to reverse.</param>
  //<returns>Nothing.</returns>
  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  //<summary>Copies the elements of a collection over a range of elements in the TextCommentsCollection.</summary>  
  //<param name="index">The zero-based TextCommentsCollection index at which to begin overwriting.</param>
  //<param name="values">The TextCommentsCollection to copy.</param>
  //<returns>Nothing.</returns>
  public void SetRange(int index, TextCommentsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_SetRange(swigCPtr, index, TextCommentsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }


  //<summary>Determines whether an element is in the TextCommentsCollection.</summary>
  //<param name="value">The TextComment to locate in the TextCommentsCollection.</param>
  //<returns>true if item is found in the TextCommentsCollection; otherwise, false.</returns>
  public bool Contains(TextComment value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_Contains(swigCPtr, TextComment.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  //<summary>Searches for the specified TextComment and returns the zero-based index of the first 
  //occurrence within the TextCommentsCollection.</summary>
  //<param name="value">The TextComment to locate in the TextCommentsCollection.</param>
  //<returns>The zero-based index of the first occurrence of value 
  //within the TextCommentsCollection, if found; otherwise, –1.</returns>
  public int IndexOf(TextComment value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_IndexOf(swigCPtr, TextComment.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  //<summary>Searches for the specified TextComment and returns the zero-based index of the last 
  //occurrence within the TextCommentsCollection.</summary>
  //<param name="value">The TextComment to locate in the TextCommentsCollection.</param>
  //<returns>The zero-based index of the last occurrence of value 
  //within the TextCommentsCollection, if found; otherwise, –1.</returns>
  public int LastIndexOf(TextComment value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_LastIndexOf(swigCPtr, TextComment.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  //<summary>Removes the first occurrence of a specific TextComment from the TextCommentsCollection.</summary>
  //<param name="value">The TextComment to remove from the TextCommentsCollection.</param>
  //<returns>true if item is successfully removed; otherwise, false. This method also returns 
  //false if item was not found in the TextCommentsCollection.</returns> 
  public bool Remove(TextComment value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_TextCommentsCollection_Remove(swigCPtr, TextComment.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>Strongly typed enumerator</summary>
  public sealed class TextCommentsCollectionEnumerator : global::System.Collections.IEnumerator, 
global::System.Collections.Generic.IEnumerator<TextComment>, 
global::System.IDisposable  {

    private TextCommentsCollection collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    /// <summary>Construction</summary>
    public TextCommentsCollectionEnumerator(TextCommentsCollection collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      // The enumerator snapshots Count here. Later changes are detected only by comparing sizes,
      // so replacing an element in place through the indexer goes unnoticed.
      currentSize = collectionRef.Count;
    }

    /// <summary>Current element</summary>
    public TextComment Current { 
      get {
        // The checks run in this order. Before the first MoveNext, the index is -1, and that case
        // is reported ahead of the others.
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new global::System.InvalidOperationException("Collection modified.");
        return (TextComment)currentObject;
      } 
    }
    
 
    /// <summary>Current element.</summary>
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }


    /// <summary>Move to next element.</summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      // The enumerator stops as soon as the live Count differs from the snapshot. With a snapshot
      // of 4, a RemoveAt during the loop makes Count 3, and the next call returns false.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      } else {
        // Clearing the current element makes Current throw after a failed move, instead of
        // returning a stale element.
        currentObject = null;
      }
      return moveOkay;
    }


    /// <summary>Reset the enumerator.</summary>
    public void Reset() {
      // State is reset before the size check, so the enumerator is back before the first element
      // even when Reset throws.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new global::System.InvalidOperationException("Collection modified.");
      }
    }


    /// <summary>Discard an enumerator instance.</summary>
    public void Dispose() {
      // Only the enumerator's own position is cleared. The collection it walks is neither disposed
      // nor changed.
      currentIndex = -1;
      currentObject = null;
    }
  }


  /// <summary>Creates a TextCommentsCollection from an array.</summary>
  /// <param name="inVal">The array whose elements are copied to the new collection.</param>
  public static implicit operator TextCommentsCollection(TextComment[] inVal) {
    TextCommentsCollection ret = new TextCommentsCollection();
    // A null array throws NullReferenceException in the foreach. An empty array gives an empty
    // collection.
    foreach (TextComment element in inVal)
      ret.Add(element);
    return ret;
  }


  /// <summary>Creates an array from a TextCommentsCollection.</summary>
  /// <param name="inVal">The TextCommentsCollection whose elements are copied to the 
  /// new array.</param>
  public static implicit operator TextComment[](TextCommentsCollection inVal) {
    TextComment[] ret = new TextComment[inVal.Count];
    // The array is sized from Count before CopyTo runs. If the collection changes size in between,
    // CopyTo throws.
    inVal.CopyTo(ret);
    return ret;
  }


  /// <summary>Creates a TextCommentsCollection from a List.</summary>
  /// <param name="inVal">The List whose elements are copied to the new collection.</param>
  public static implicit operator TextCommentsCollection(global::System.Collections.Generic.List<TextComment> inVal) {
    TextCommentsCollection ret = new TextCommentsCollection();
    foreach (TextComment element in inVal)
      ret.Add(element);
    return ret;
  }


  /// <summary>Creates a List from a TextCommentsCollection.</summary>
  /// <param name="inVal">The TextCommentsCollection whose elements are copied to the new list.</param>
  public static implicit operator global::System.Collections.Generic.List<TextComment>(TextCommentsCollection inVal) {
    // The List constructor sees an ICollection<TextComment>, reads Count and fills itself through
    // CopyTo, so the same bounds checks apply.
    return new global::System.Collections.Generic.List<TextComment>(inVal);
  }
}

}
