/*
 * Presents a native sequence of HighlightComment values as a managed IList. Every read, write,
 * search and range operation is forwarded to DordeRoNativePINVOKE through the handle in swigCPtr.
 * Constructors either adopt a given native pointer or create a new native sequence. The conversion
 * operators copy between this type, arrays and List<HighlightComment> one item at a time. Each
 * native call is followed by a check that rethrows any exception it left pending. The nested
 * enumerator reads items through the indexer and stops when Count no longer matches the value it
 * saw at creation.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class HighlightCommentsCollection : global::System.IDisposable, global::System.Collections.IEnumerable, global::System.Collections.Generic.IList<HighlightComment>
{
  /// <summary>
  /// Handle to the native sequence; HandleRef keeps this wrapper reachable while a native call uses
  /// the pointer. Dispose sets it to zero.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native sequence. Dispose clears it before the delete so
  /// that the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

	/// <summary>
	/// Adopts cPtr without checking it; cMemoryOwn decides whether Dispose deletes the native
	/// sequence.
	/// </summary>
	internal HighlightCommentsCollection(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so AddRange, InsertRange, SetRange and the copy
  /// constructor pass a zero pointer when given null.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(HighlightCommentsCollection obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose(true) suppresses finalization.
  /// </summary>
  ~HighlightCommentsCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes concurrent calls. Clearing swigCMemOwn before the delete and zeroing the
  /// handle after it make any later call do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The foreach casts each element of c to HighlightComment. A non-matching element throws
  /// InvalidCastException, and the elements before it have already been added.
  /// </summary>
  public HighlightCommentsCollection(global::System.Collections.ICollection c) : this() {
    if (c == null)
      throw new global::System.ArgumentNullException("c");
    foreach (HighlightComment element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Creates a new owning collection and adds the array items in order; each item is passed to Add
  /// by its native handle.
  /// </summary>
  public static implicit operator HighlightCommentsCollection(HighlightComment[] inVal)
  {
    HighlightCommentsCollection outVal = new HighlightCommentsCollection();
    foreach (HighlightComment item in inVal)
      outVal.Add(item);
    return outVal;
  }
  /// <summary>
  /// Sizes the array from Count and fills it through CopyTo, so each slot receives a fresh wrapper
  /// from getitemcopy.
  /// </summary>
  public static implicit operator HighlightComment[](HighlightCommentsCollection inVal)
  {
    HighlightComment[] outVal = new HighlightComment[inVal.Count];
    inVal.CopyTo(outVal);
    return outVal;
  }

  public static implicit operator HighlightCommentsCollection(List<HighlightComment> inVal)
  {
    HighlightCommentsCollection outVal = new HighlightCommentsCollection();
    foreach (HighlightComment item in inVal)
      outVal.Add(item);
    return outVal;
  }

  /// <summary>
  /// The List constructor enumerates this collection, so the items arrive through the nested
  /// enumerator and the indexer.
  /// </summary>
  public static implicit operator List<HighlightComment>(HighlightCommentsCollection inVal)
  {
    return new List<HighlightComment>(inVal);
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

  public HighlightComment this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// The setter rejects values below the current Count. For example, with 5 items, Capacity = 3
  /// throws, while Capacity = 8 calls reserve(8). Both accessors convert between int and the native
  /// unsigned value.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      if (value < size())
        throw new System.ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  /// <summary>
  /// The native size is unsigned and is cast to int here.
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

  public void CopyTo(HighlightComment[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(HighlightComment[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All checks run before anything is copied, so a bad argument leaves array untouched. For
  /// example, with Count 4, index 2 and count 3 give 2 + 3 = 5 &gt; 4 and throw. Items are fetched
  /// with getitemcopy, not the getitem the indexer uses, and are stored with SetValue.
  /// </summary>
  public void CopyTo(int index, HighlightComment[] array, int arrayIndex, int count)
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
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

#pragma warning disable 0465 // keep GetEnumerator() in base class from being hidden
  /// <summary>
  /// The two interface versions and the public method all return the same enumerator type; foreach
  /// binds to the public one.
  /// </summary>
  IEnumerator<HighlightComment> global::System.Collections.Generic.IEnumerable<HighlightComment>.GetEnumerator() {
    return new HighlightCommentsCollectionEnumerator(this);
  }
  IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new HighlightCommentsCollectionEnumerator(this);
  }
  public HighlightCommentsCollectionEnumerator GetEnumerator() {
    return new HighlightCommentsCollectionEnumerator(this);
  }
#pragma warning restore 0465
  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class HighlightCommentsCollectionEnumerator : global::System.Collections.IEnumerator, global::System.Collections.Generic.IEnumerator<HighlightComment> {
    /// <summary>
    /// currentSize records Count when the enumerator is created; MoveNext and Reset compare against
    /// it to detect changes in size.
    /// </summary>
    private HighlightCommentsCollection collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    /// <summary>
    /// Starts before the first element, at index -1, with no current item.
    /// </summary>
    public HighlightCommentsCollectionEnumerator(HighlightCommentsCollection collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public HighlightComment Current {
      // With 3 items, three MoveNext calls move currentIndex to 0, 1 and 2. The fourth call
      // returns false and clears currentObject, so Current then throws.
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
        return (HighlightComment)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Count is read on every call. A size that differs from currentSize, as after an Add during
    /// the loop, ends enumeration just as reaching the end does.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
        return true;
      } else {
        currentObject = null;
        return false;
      }
    }

    /// <summary>
    /// The position is rewound before the size check, so the enumerator is reset even when it then
    /// throws.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Holds no native resource; it only clears the position and the current item.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

	/// <summary>
	/// Creates a new native sequence owned by this wrapper, then rethrows any native error.
	/// </summary>
	public HighlightCommentsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

	/// <summary>
	/// Copies other on the native side; a null other is sent as a zero pointer through getCPtr.
	/// </summary>
	public HighlightCommentsCollection(HighlightCommentsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection__SWIG_1(HighlightCommentsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

	/// <summary>
	/// capacity is sent to the native constructor as given, with no managed range check.
	/// </summary>
	public HighlightCommentsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

	/// <summary>
	/// Like getitem, wraps the returned pointer as an owning HighlightComment, or returns null for
	/// a zero pointer; each call makes a new wrapper.
	/// </summary>
	private HighlightComment getitemcopy(int index) {
		global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_getitemcopy(swigCPtr, index);
    HighlightComment ret = (cPtr == global::System.IntPtr.Zero) ? null : new HighlightComment(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
	}

	private HighlightComment getitem(int index) {
		global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_getitem(swigCPtr, index);
    HighlightComment ret = (cPtr == global::System.IntPtr.Zero) ? null : new HighlightComment(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
	}

	/// <summary>
	/// val is passed by its handle, and this collection keeps no managed reference to it.
	/// </summary>
	private void setitem(int index, HighlightComment val) {
		DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_setitem(swigCPtr, index, HighlightComment.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// values is passed as one native handle, so the whole range is appended in a single native
	/// call rather than item by item.
	/// </summary>
	public void AddRange(HighlightCommentsCollection values) {
		DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_AddRange(swigCPtr, HighlightCommentsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// A zero pointer from the native side gives null; otherwise the new collection owns the
	/// returned sequence.
	/// </summary>
	public HighlightCommentsCollection GetRange(int index, int count) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_GetRange(swigCPtr, index, count);
    HighlightCommentsCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new HighlightCommentsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
	}

	/// <summary>
	/// No managed bounds check is made; index and the element's handle go straight to the native
	/// call, and any native error is rethrown.
	/// </summary>
	public void Insert(int index, HighlightComment x) {
		DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_Insert(swigCPtr, index, HighlightComment.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

	public void InsertRange(int index, HighlightCommentsCollection values) {
		DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_InsertRange(swigCPtr, index, HighlightCommentsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

  public void RemoveAt(int index)
  {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count)
  {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

	/// <summary>
	/// Static: builds a new owning collection natively from value's handle and count, or returns
	/// null for a zero pointer.
	/// </summary>
	public static HighlightCommentsCollection Repeat(HighlightComment value, int count) {
    global::System.IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_Repeat(HighlightComment.getCPtr(value), count);
    HighlightCommentsCollection ret = (cPtr == global::System.IntPtr.Zero) ? null : new HighlightCommentsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
	}

	public void Reverse() {
		DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

	public void Reverse(int index, int count) {
		DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

	public void SetRange(int index, HighlightCommentsCollection values) {
		DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_SetRange(swigCPtr, index, HighlightCommentsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// Contains, IndexOf, LastIndexOf and Remove compare on the native side using the element's
	/// handle and return the native result unchanged.
	/// </summary>
	public bool Contains(HighlightComment value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_Contains(swigCPtr, HighlightComment.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
	}

	public void Add(HighlightComment x) {
		DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_Add(swigCPtr, HighlightComment.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

	public int IndexOf(HighlightComment value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_IndexOf(swigCPtr, HighlightComment.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
	}

	public int LastIndexOf(HighlightComment value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_LastIndexOf(swigCPtr, HighlightComment.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
	}

	public bool Remove(HighlightComment value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_Remove(swigCPtr, HighlightComment.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
	}

	/// <summary>
	/// Empties the native sequence; enumerators created before this see the change in size and
	/// stop.
	/// </summary>
	public void Clear() {
		DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// size, capacity and reserve are the private unsigned native calls behind Count and Capacity.
	/// </summary>
	private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
	}

	private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
	}

	private void reserve(uint n) {
		DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_HighlightCommentsCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
	}

}

}
