/*
 * Wraps a native vector of OcrWord so .NET callers can use it as an IList<OcrWord>, enumerate it
 * with foreach, and convert it to and from arrays and List<OcrWord>. Each instance holds a
 * HandleRef to the native object and a flag saying whether it owns that memory. Dispose or the
 * finalizer deletes the native object only while that flag is set, and zeroes the handle
 * afterwards. Every member forwards to a DordeRoNativePINVOKE entry point and then rethrows any
 * exception the native side left pending, so an error surfaces right after the call that caused
 * it. The enumerator and CopyTo read items through private index helpers, and the enumerator
 * compares element counts to detect size changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace DordeRo.Imaging {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
 
public class OcrWordsCollection : IDisposable, IEnumerable, IList<OcrWord> {
  /// <summary>
  /// Native pointer used by every call below. It becomes zero once disposed, after which calls pass
  /// a null handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native vector. It is cleared just before the
  /// delete.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// Wraps an existing pointer, and cMemoryOwn decides whether Dispose frees it. GetRange and
  /// Repeat pass true for the vectors they receive.
  /// </summary>
  internal OcrWordsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a null collection be handed to native calls as a zero pointer instead of dereferencing
  /// null.
  /// </summary>
  internal static HandleRef getCPtr(OcrWordsCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees a still-owned native vector for instances that were never disposed.
  /// </summary>
  ~OcrWordsCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native memory is already released, so the finalizer is not needed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking the instance keeps Dispose calls on different threads, or Dispose racing the
    // finalizer, from deleting the same pointer twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Imaging_OcrWordsCollection(swigCPtr);
        }
        // Zeroing the handle even when it was not owned turns any later Dispose into a no-op.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
 
    /// <summary>
    /// Chains to the parameterless constructor for an empty owned vector, then appends each item.
    /// An element that is not an OcrWord fails the foreach cast with InvalidCastException.
    /// </summary>
    public OcrWordsCollection(ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (OcrWord o in c)
        Add(o);
    }

    public static implicit operator OcrWordsCollection(OcrWord[] inVal) {
      OcrWordsCollection tmpC = new OcrWordsCollection();
      foreach (OcrWord o in inVal)
        tmpC.Add(o);
      return tmpC;
    }

    public static implicit operator OcrWord[](OcrWordsCollection inVal) {
      // The array is sized to the current Count and filled through CopyTo, which reads items via
      // getitemcopy.
      OcrWord[] arr = new OcrWord[inVal.Count];
      inVal.CopyTo(arr);
      return arr;
    }

    public static implicit operator OcrWordsCollection(List<OcrWord> inVal) {
      OcrWordsCollection tmpC = new OcrWordsCollection();
      foreach (OcrWord o in inVal)
        tmpC.Add(o);
      return tmpC;
    }

    public static implicit operator List<OcrWord>(OcrWordsCollection inVal) {
      return new List<OcrWord>(inVal);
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

    public OcrWord this[int index]  {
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
      // Shrinking below the element count is rejected. For example, with 5 items, setting 3
      // throws, while setting 10 calls reserve(10).
      set {
        if (value < size())
          throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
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

    public void CopyTo(OcrWord[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(OcrWord[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Copies count items starting at index into array at arrayIndex after validating every
    /// argument. For example, with Count 4, index 2 and count 3 give 2+3=5&gt;4, which throws
    /// ArgumentException, and nothing is copied.
    /// </summary>
    public void CopyTo(int index, OcrWord[] array, int arrayIndex, int count)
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
      // Items come from getitemcopy, not from the getitem used by the indexer.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    IEnumerator<OcrWord> IEnumerable<OcrWord>.GetEnumerator() {
      return new OcrWordsCollectionEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new OcrWordsCollectionEnumerator(this);
    }

    /// <summary>
    /// This public, strongly typed overload lets foreach bind to the enumerator class directly. The
    /// two explicit interface versions return the same type.
    /// </summary>
    public OcrWordsCollectionEnumerator GetEnumerator() {
      return new OcrWordsCollectionEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class OcrWordsCollectionEnumerator : IEnumerator, IEnumerator<OcrWord>
    {
      private OcrWordsCollection collectionRef;
      private int currentIndex;
      /// <summary>
      /// Item loaded by the last successful MoveNext. It is set to null after a failed move, and
      /// Current reports that as a modification.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count captured at construction. MoveNext stops and Reset throws once the live Count
      /// differs from it.
      /// </summary>
      private int currentSize;

      public OcrWordsCollectionEnumerator(OcrWordsCollection collection)
      {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }
      // Type-safe iterator Current
      public OcrWord Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          // A null element fetched by the indexer also ends up here.
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (OcrWord)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Advances only while the next index is in range and the live Count still equals the
      /// snapshot. For example, with 3 items, the first three calls move the index to 0, 1 and 2
      /// and return true. The fourth returns false because 3&lt;3 fails. If an item was added
      /// meanwhile, 4 differs from 3 and the call returns false at once.
      /// </summary>
      public bool MoveNext()
      {
        int size = collectionRef.Count;
        bool moveOkay = currentIndex+1 < size && size == currentSize;
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// The position is cleared before the size check, so even when it throws, the enumerator is
      /// back before the first item.
      /// </summary>
      public void Reset()
      {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }
      /// <summary>
      /// Resets the position but keeps the size snapshot, so the enumerator can restart without
      /// Reset's size check.
      /// </summary>
      public void Dispose()
      {
        currentIndex = -1;
        currentObject = null;
      }
    }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_Clear(swigCPtr);
// Native errors are recorded as a pending exception rather than thrown across the native boundary.
// This check, repeated after every native call, rethrows it in managed code.
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(OcrWord x) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_Add(swigCPtr, OcrWord.getCPtr(x));
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native count is unsigned. Count and Capacity cast it to int.
  /// </summary>
  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_reserve(swigCPtr, n);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty native vector that this wrapper owns. The pending check runs only after the
  /// chained constructor has stored the pointer, so a failure leaves an object for the finalizer.
  /// </summary>
  public OcrWordsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_OcrWordsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks the native side for a new vector built from other. A null other is passed as a zero
  /// pointer.
  /// </summary>
  public OcrWordsCollection(OcrWordsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_OcrWordsCollection__SWIG_1(OcrWordsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native vector using the given capacity argument.
  /// </summary>
  public OcrWordsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Imaging_OcrWordsCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer yields null. Otherwise a new OcrWord wrapper is built around the returned
  /// pointer.
  /// </summary>
  private OcrWord getitemcopy(int index) {
        IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_getitemcopy(swigCPtr, index);
    OcrWord ret = (cPtr == IntPtr.Zero) ? null : new OcrWord(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Backs the indexer getter and therefore MoveNext. It wraps the result the same way as
  /// getitemcopy but calls a different native entry.
  /// </summary>
  private OcrWord getitem(int index) {
        IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_getitem(swigCPtr, index);
    OcrWord ret = (cPtr == IntPtr.Zero) ? null : new OcrWord(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Backs the indexer setter, passing the item's native pointer, or zero for null.
  /// </summary>
  private void setitem(int index, OcrWord val) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_setitem(swigCPtr, index, OcrWord.getCPtr(val));
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends values natively. A null values reaches the native side as a zero pointer.
  /// </summary>
  public void AddRange(OcrWordsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_AddRange(swigCPtr, OcrWordsCollection.getCPtr(values));
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owned collection, or null if the native call hands back a zero pointer.
  /// </summary>
  public OcrWordsCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_GetRange(swigCPtr, index, count);
    OcrWordsCollection ret = (cPtr == IntPtr.Zero) ? null : new OcrWordsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, OcrWord x) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_Insert(swigCPtr, index, OcrWord.getCPtr(x));
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, OcrWordsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_InsertRange(swigCPtr, index, OcrWordsCollection.getCPtr(values));
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_RemoveAt(swigCPtr, index);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_RemoveRange(swigCPtr, index, count);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory that wraps the returned vector as owned. It yields null on a zero pointer, like
  /// GetRange.
  /// </summary>
  public static OcrWordsCollection Repeat(OcrWord value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_Repeat(OcrWord.getCPtr(value), count);
    OcrWordsCollection ret = (cPtr == IntPtr.Zero) ? null : new OcrWordsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_Reverse__SWIG_0(swigCPtr);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_Reverse__SWIG_1(swigCPtr, index, count);
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, OcrWordsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_SetRange(swigCPtr, index, OcrWordsCollection.getCPtr(values));
if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove pass only the item's native pointer, so the match is
  /// decided by the native comparison.
  /// </summary>
  public bool Contains(OcrWord value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_Contains(swigCPtr, OcrWord.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(OcrWord value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_IndexOf(swigCPtr, OcrWord.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(OcrWord value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_LastIndexOf(swigCPtr, OcrWord.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(OcrWord value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Imaging_OcrWordsCollection_Remove(swigCPtr, OcrWord.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
