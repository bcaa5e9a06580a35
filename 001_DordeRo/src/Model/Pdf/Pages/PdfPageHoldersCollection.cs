/*
 * Wraps a native list of PdfPageHolder items behind the .NET IList interface, so managed code can
 * index, add, insert, remove, search and enumerate items while the storage stays on the native
 * side. Each operation passes the native handle in swigCPtr to a DordeRoNativePINVOKE entry point
 * and then checks SWIGPendingException, rethrowing any error the native call recorded. The copying
 * constructor and the implicit conversions build a new native list by adding items one at a time,
 * or read items out through CopyTo. The nested enumerator walks indexes and stops once the count
 * differs from the count it started with. Dispose frees the native list only when this wrapper
 * owns it.
 */
namespace DordeRo.Model.Pdf.Pages {
  using System;
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Collections.Generic;

  public class PdfPageHoldersCollection : IDisposable, IEnumerable, IList<PdfPageHolder>{
    /// <summary>
    /// Handle to the native list; Dispose replaces it with a zero handle, and getCPtr then hands
    /// that zero handle to any later native call.
    /// </summary>
    internal HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native list. It is cleared before the delete call, so
    /// a second Dispose cannot free the list twice.
    /// </summary>
    protected bool swigCMemOwn;
  
    internal object owner = null;

    /// <summary>
    /// Wraps an existing native pointer. cMemoryOwn decides whether Dispose deletes it, so pass
    /// false for a list that something else frees.
    /// </summary>
    internal PdfPageHoldersCollection(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets a null wrapper reach native calls as a zero handle instead of throwing a
    /// NullReferenceException.
    /// </summary>
    internal static HandleRef getCPtr(PdfPageHoldersCollection obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only when Dispose was never called, because Dispose suppresses finalization.
    /// </summary>
    ~PdfPageHoldersCollection() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock on the instance keeps the finalizer and an explicit Dispose from both deleting the
    /// native list. The handle is zeroed whether or not this wrapper owned the list.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Chains to the parameterless constructor to allocate an empty native list, then adds elements
    /// in enumeration order. An element that is not a PdfPageHolder makes the foreach cast throw
    /// InvalidCastException.
    /// </summary>
    public PdfPageHoldersCollection(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (PdfPageHolder element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Allocates a new native list that the result owns and adds each array element to it. A null
    /// array makes the foreach throw.
    /// </summary>
    public static implicit operator PdfPageHoldersCollection(PdfPageHolder[] inVal) {
      PdfPageHoldersCollection buf = new PdfPageHoldersCollection();
      foreach (PdfPageHolder element in inVal) {
        buf.Add(element);
      }
      return buf;
    }

    /// <summary>
    /// Sizes the array from Count and fills it through CopyTo, so each slot gets a new wrapper
    /// built by getitemcopy.
    /// </summary>
    public static implicit operator PdfPageHolder[](PdfPageHoldersCollection inVal) {
      PdfPageHolder[] arr = new PdfPageHolder[inVal.Count];
      inVal.CopyTo(arr);
      return arr;
    }
    
    public static implicit operator PdfPageHoldersCollection(System.Collections.Generic.List<PdfPageHolder> inVal) {
      PdfPageHoldersCollection buf = new PdfPageHoldersCollection();
      foreach (var element in inVal) {
        buf.Add(element);
      }
      return buf;
    }

    /// <summary>
    /// List&lt;T&gt; sees this type as an ICollection&lt;T&gt;, so it takes its size from Count and
    /// fills itself through CopyTo(array, 0), which means getitemcopy.
    /// </summary>
    public static implicit operator System.Collections.Generic.List<PdfPageHolder>(PdfPageHoldersCollection inVal) {
      return new System.Collections.Generic.List<PdfPageHolder>(inVal);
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

    public PdfPageHolder this[int index]  {
      get {
        return getitem(index);
      }
      set {
         setitem(index, value);
      }
    }

    /// <summary>
    /// A value below the current Count throws; any other value is passed to reserve. Because the
    /// int is compared with an unsigned size, a negative value also throws. Example: with 5 items,
    /// Capacity = 3 throws and Capacity = 10 reserves 10.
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

    /// <summary>
    /// Both shorter overloads copy the whole list, starting at item 0.
    /// </summary>
    public void CopyTo(PdfPageHolder[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(PdfPageHolder[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Every argument is checked before anything is written, so a bad range throws without filling
    /// part of the array. Example: with Count 5, index 2 and count 4 throw, because 2 + 4 &gt; 5.
    /// Each item is fetched through getitemcopy.
    /// </summary>
    public void CopyTo(int index, PdfPageHolder[] array, int arrayIndex, int count)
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
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// All three GetEnumerator forms return the same nested enumerator. The public one lets foreach
    /// use it without going through an interface.
    /// </summary>
    System.Collections.Generic.IEnumerator<PdfPageHolder> System.Collections.Generic.IEnumerable<PdfPageHolder>.GetEnumerator() {
    		return new PdfPageHoldersCollectionEnumerator(this);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new PdfPageHoldersCollectionEnumerator(this);
    }

    public PdfPageHoldersCollectionEnumerator GetEnumerator() {
      return new PdfPageHoldersCollectionEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class PdfPageHoldersCollectionEnumerator : System.Collections.Generic.IEnumerator<PdfPageHolder> {
      /// <summary>
      /// The enumerator reads items through this collection's indexer, that is through getitem.
      /// </summary>
      private PdfPageHoldersCollection collectionRef;
      /// <summary>
      /// Holds -1 until the first successful MoveNext.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Null whenever there is no valid current item: before the start, or after a MoveNext that
      /// returned false.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// The Count seen at construction. Every MoveNext compares the current Count with it to
      /// detect items added or removed.
      /// </summary>
      private int currentSize;

      public PdfPageHoldersCollectionEnumerator(PdfPageHoldersCollection collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public PdfPageHolder Current {
        // Throws before the first MoveNext and whenever a failed MoveNext has cleared
        // currentObject.
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (PdfPageHolder)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Advances only while the next index is in range and Count still equals currentSize. A
      /// change in size ends the enumeration by returning false, not by throwing. Example: start
      /// with 3 items, add one after the first MoveNext, and the next call returns false.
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
      /// The position is cleared before the size check, so the enumerator is rewound even when it
      /// then throws. currentSize is not refreshed, so after a size change MoveNext keeps returning
      /// false.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only resets the position; the native list is left untouched.
      /// </summary>
      public void Dispose() {
          currentIndex = -1;
          currentObject = null;
      }
    }

    public void Clear() {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_Clear(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Add(PdfPageHolder x) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_Add(swigCPtr, PdfPageHolder.getCPtr(x));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// size and capacity return unsigned counts, and Count and Capacity cast them to int.
    /// </summary>
    private uint size() {
      uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_size(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private uint capacity() {
      uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_capacity(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void reserve(uint n) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_reserve(swigCPtr, n);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Allocates an empty native list that this wrapper owns. The next two constructors pass
    /// another list's handle, where null becomes a zero handle, or the int argument. Both also take
    /// ownership.
    /// </summary>
    public PdfPageHoldersCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection__SWIG_0(), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public PdfPageHoldersCollection(PdfPageHoldersCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection__SWIG_1(PdfPageHoldersCollection.getCPtr(other)), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public PdfPageHoldersCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection__SWIG_2(capacity), true) {
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Both item readers wrap the returned pointer in a new PdfPageHolder and turn a zero pointer
    /// into null. CopyTo uses this one; the indexer and the enumerator use getitem.
    /// </summary>
    private PdfPageHolder getitemcopy(int index) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_getitemcopy(swigCPtr, index);
      PdfPageHolder ret = (cPtr == IntPtr.Zero) ? null : new PdfPageHolder(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private PdfPageHolder getitem(int index) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_getitem(swigCPtr, index);
      PdfPageHolder ret = (cPtr == IntPtr.Zero) ? null : new PdfPageHolder(cPtr, true, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, PdfPageHolder val) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_setitem(swigCPtr, index, PdfPageHolder.getCPtr(val));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(PdfPageHoldersCollection values) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_AddRange(swigCPtr, PdfPageHoldersCollection.getCPtr(values));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns null when the native call yields a zero pointer; otherwise the new wrapper owns the
    /// returned list.
    /// </summary>
    public PdfPageHoldersCollection GetRange(int index, int count) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_GetRange(swigCPtr, index, count);
      PdfPageHoldersCollection ret = (cPtr == IntPtr.Zero) ? null : new PdfPageHoldersCollection(cPtr, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, PdfPageHolder x) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_Insert(swigCPtr, index, PdfPageHolder.getCPtr(x));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, PdfPageHoldersCollection values) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_InsertRange(swigCPtr, index, PdfPageHoldersCollection.getCPtr(values));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_RemoveAt(swigCPtr, index);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_RemoveRange(swigCPtr, index, count);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Same null and ownership rule as GetRange; static, so no existing list is needed.
    /// </summary>
    public static PdfPageHoldersCollection Repeat(PdfPageHolder value, int count) {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_Repeat(PdfPageHolder.getCPtr(value), count);
      PdfPageHoldersCollection ret = (cPtr == IntPtr.Zero) ? null : new PdfPageHoldersCollection(cPtr, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_Reverse__SWIG_0(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Reverse(int index, int count) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_Reverse__SWIG_1(swigCPtr, index, count);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, PdfPageHoldersCollection values) {
      DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_SetRange(swigCPtr, index, PdfPageHoldersCollection.getCPtr(values));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Contains, IndexOf, LastIndexOf and Remove pass only the item's native handle, so matching is
    /// decided on the native side.
    /// </summary>
    public bool Contains(PdfPageHolder value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_Contains(swigCPtr, PdfPageHolder.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int IndexOf(PdfPageHolder value) {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_IndexOf(swigCPtr, PdfPageHolder.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int LastIndexOf(PdfPageHolder value) {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_LastIndexOf(swigCPtr, PdfPageHolder.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool Remove(PdfPageHolder value) {
      bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_PdfPageHoldersCollection_Remove(swigCPtr, PdfPageHolder.getCPtr(value));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
