/*
 * Presents a native list of underline comments as a managed IList, with every element operation
 * handed to a native call on the held pointer. Conversions from arrays and List build a new native
 * collection by repeated Add, and conversions back read the elements out through CopyTo. Elements
 * read through the indexer or CopyTo come back as new wrapper objects, each owning the pointer
 * returned for it. The nested enumerator reads by index through the indexer and notices
 * modification only by comparing Count with the value recorded when it was created. Dispose or the
 * finalizer deletes the native list once if this wrapper owns it.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {

using System;
using System.Collections;
using System.Runtime.InteropServices;

public class UnderlineCommentsCollection : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IList<UnderlineComment>
{
    private HandleRef swigCPtr;
    /// <summary>
    /// True while this wrapper must delete the native list; it is cleared before the delete so the
    /// delete happens at most once.
    /// </summary>
    protected bool swigCMemOwn;
    internal object owner;

    internal UnderlineCommentsCollection(IntPtr cPtr, bool cMemoryOwn)
    {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(UnderlineCommentsCollection obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Finalizer path passes false and relies on the same lock and ownership flag as explicit
    /// disposal.
    /// </summary>
    ~UnderlineCommentsCollection() {
        Dispose(false);
    }
  
    public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // The instance lock keeps concurrent disposal from deleting twice; a zero handle means
      // already disposed, and nothing is done.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

  /// <summary>
  /// Starts from an empty native list and appends each element; an element that is not an
  /// UnderlineComment makes the foreach cast throw InvalidCastException.
  /// </summary>
  public UnderlineCommentsCollection(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new System.ArgumentNullException("c");
    foreach (UnderlineComment element in c) {
      this.Add(element);
    }
  }

  public static implicit operator UnderlineCommentsCollection(UnderlineComment[] inVal)
  {
      // Builds a new owned native collection element by element; a null array makes the foreach
      // throw NullReferenceException.
      UnderlineCommentsCollection collection = new UnderlineCommentsCollection();
      foreach(UnderlineComment item in inVal)
      {
         collection.Add(item);
      }
      return collection;
  }

  public static implicit operator UnderlineComment[](UnderlineCommentsCollection inVal)
  {
     // Sizes the array from Count and fills it through CopyTo, so each slot holds a wrapper
     // obtained from getitemcopy.
     UnderlineComment[] arr = new UnderlineComment[inVal.Count];
     inVal.CopyTo(arr);
     return arr;
  }

  public static implicit operator UnderlineCommentsCollection(System.Collections.Generic.List<UnderlineComment> inVal)
  {
      UnderlineCommentsCollection collection = new UnderlineCommentsCollection();
      foreach(UnderlineComment item in inVal)
      {
         collection.Add(item);
      }
      return collection;
  }

  public static implicit operator System.Collections.Generic.List<UnderlineComment>(UnderlineCommentsCollection inVal)
  {
      // List's constructor sees an ICollection of UnderlineComment and fills itself through
      // CopyTo(array, 0), so this conversion also reads through getitemcopy.
      return new System.Collections.Generic.List<UnderlineComment>(inVal);
  }

  public bool IsFixedSize
  {
    get {
      return false;
    }
  }

  public bool IsReadOnly
  {
    get {
      return false;
    }
  }

  public UnderlineComment this[int index] 
  {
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
      // Rejects values below Count: with Count 5, a value of 3 throws and 10 calls reserve(10).
      // Because Count is never negative, any negative value also throws before the uint cast.
      if (value < (long)size())
        throw new System.ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)value);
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

  public void CopyTo(UnderlineComment[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(UnderlineComment[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Every argument is checked before any element is read, so a failing call leaves array
  /// untouched. With Count 4, index 2 and count 3, the sum 5 &gt; 4 throws; so does arrayIndex 8
  /// with count 3 into an array of length 10.
  /// </summary>
  public void CopyTo(int index, UnderlineComment[] array, int arrayIndex, int count)
  {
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
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new System.ArgumentException("Number of elements to copy is too large.");
    // Each element is fetched with getitemcopy and stored through SetValue at the shifted
    // destination position.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

    /// <summary>
    /// Walks the list by index and records Count at creation in currentSize; currentObject marks
    /// whether the current position is valid.
    /// </summary>
    public sealed class UnderlineCommentsCollectionEnumerator : IEnumerator, System.Collections.Generic.IEnumerator<UnderlineComment>
    {
      private UnderlineCommentsCollection collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public UnderlineCommentsCollectionEnumerator(UnderlineCommentsCollection collection)
      {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      UnderlineComment current
      {
          get
          {
            // Checks run in order: not started (index -1), past the recorded size, then a null
            // currentObject, which MoveNext leaves whenever it returns false.
            if (currentIndex == -1)
              throw new System.InvalidOperationException("Enumeration not started.");
            if (currentIndex > currentSize - 1)
              throw new System.InvalidOperationException("Enumeration finished.");
            if (currentObject == null)
              throw new System.InvalidOperationException("Collection modified.");
            return (UnderlineComment)currentObject;
          }
      }

      public UnderlineComment Current
      {
          get
          {
              return current;
          }
      }

      object IEnumerator.Current {
        get { return Current;}
      }

      public bool MoveNext()
      {
        int size = collectionRef.Count;
        // Advances only while the next index is below the live Count and Count still equals the
        // recorded size. With 3 elements it returns true three times and then false; a Count
        // change, such as an Add during enumeration, makes it return false rather than throw.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      public void Reset()
      {
        currentIndex = -1;
        currentObject = null;
        // The position is cleared first, then this throws if Count has changed since creation;
        // MoveNext would then keep returning false.
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

     /// <summary>
     /// Only clears the position; the collection itself is left as it is.
     /// </summary>
     public void Dispose()
     {
        currentIndex = -1;
        currentObject = null;
     }

  }

  /// <summary>
  /// The public overload returns the concrete enumerator type, so foreach binds to it directly; the
  /// two interface overloads return the same kind of object.
  /// </summary>
  public UnderlineCommentsCollection.UnderlineCommentsCollectionEnumerator GetEnumerator() {
    return new UnderlineCommentsCollectionEnumerator(this);
  }

  System.Collections.Generic.IEnumerator<UnderlineComment> global::System.Collections.Generic.IEnumerable<UnderlineComment>.GetEnumerator() {
    return new UnderlineCommentsCollectionEnumerator(this);
  }

  System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new UnderlineCommentsCollectionEnumerator(this);
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(UnderlineComment x) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_Add(swigCPtr, UnderlineComment.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty native list owned by this wrapper; the ICollection constructor and the
  /// implicit conversions start from it.
  /// </summary>
  public UnderlineCommentsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The new native list is built from other's handle and is owned by this wrapper, apart from
  /// other.
  /// </summary>
  public UnderlineCommentsCollection(UnderlineCommentsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection__SWIG_1(UnderlineCommentsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public UnderlineCommentsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Called only by CopyTo; a zero pointer becomes null, and otherwise the wrapper owns what the
  /// native call returned.
  /// </summary>
  private UnderlineComment getitemcopy(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_getitemcopy(swigCPtr, index);
    UnderlineComment ret = (cPtr == IntPtr.Zero) ? null : new UnderlineComment(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Backs the indexer getter and so the enumerator; no bounds check is made on this side, so it is
  /// left to the native call.
  /// </summary>
  private UnderlineComment getitem(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_getitem(swigCPtr, index);
    UnderlineComment ret = (cPtr == IntPtr.Zero) ? null : new UnderlineComment(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, UnderlineComment val) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_setitem(swigCPtr, index, UnderlineComment.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(UnderlineCommentsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_AddRange(swigCPtr, UnderlineCommentsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public UnderlineCommentsCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_GetRange(swigCPtr, index, count);
    // Returns a new wrapper that owns the native range, or null for a zero pointer; index and
    // count reach native code unchecked.
    UnderlineCommentsCollection ret = (cPtr == IntPtr.Zero) ? null : new UnderlineCommentsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, UnderlineComment x) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_Insert(swigCPtr, index, UnderlineComment.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, UnderlineCommentsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_InsertRange(swigCPtr, index, UnderlineCommentsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static UnderlineCommentsCollection Repeat(UnderlineComment value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_Repeat(UnderlineComment.getCPtr(value), count);
    // Returns a new owned wrapper for the native list made from value and count, or null for a
    // zero pointer.
    UnderlineCommentsCollection ret = (cPtr == IntPtr.Zero) ? null : new UnderlineCommentsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, UnderlineCommentsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_SetRange(swigCPtr, index, UnderlineCommentsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove pass only the element's native pointer, so how
  /// elements compare is decided on the native side.
  /// </summary>
  public bool Contains(UnderlineComment value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_Contains(swigCPtr, UnderlineComment.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(UnderlineComment value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_IndexOf(swigCPtr, UnderlineComment.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(UnderlineComment value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_LastIndexOf(swigCPtr, UnderlineComment.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(UnderlineComment value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_UnderlineCommentsCollection_Remove(swigCPtr, UnderlineComment.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
