/*
 * Presents a list of LayoutObject held in native memory as a managed IList. Most members forward
 * to a DordeRoNativePINVOKE entry point through the handle in swigCPtr, then rethrow any exception
 * the native side left pending. Constructors either create a native list that this wrapper owns,
 * or adopt an existing pointer with a caller-chosen ownership flag; Dispose deletes the native
 * list only when it is owned. Implicit conversions and CopyTo move elements between this list and
 * managed arrays or List instances one item at a time. The nested enumerator walks by index
 * through the indexer and stops when the count changes.
 */
namespace DordeRo.Model.Layout {

using System;
using System.Collections;
using System.Runtime.InteropServices;

public class LayoutObjectsCollection : IDisposable, IEnumerable
    , System.Collections.Generic.IList<LayoutObject>
{
  /// <summary>
  /// Native list pointer passed to every entry point. Dispose sets it to zero, so calls made after
  /// disposal reach native code with a null handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native list. Dispose clears it before deleting, so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Holds a reference to whatever object handed this collection out, such as the LayoutPage that
  /// caches it. That object therefore stays reachable for as long as the collection is.
  /// </summary>
  internal object owner;

  /// <summary>
  /// Adopts an existing native list. With cMemoryOwn false, disposing or finalizing this wrapper
  /// leaves the native list alone.
  /// </summary>
  internal LayoutObjectsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native entry points receive a null pointer rather
  /// than a managed exception being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(LayoutObjectsCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LayoutObjectsCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on this object, so a Dispose call and the finalizer cannot both reach the
  /// native delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        DordeRoNativePINVOKE.delete_DordeRo_Model_Layout_LayoutObjectsCollection(swigCPtr);
      }
      // The handle is cleared even when the list was not owned, so a second Dispose does nothing.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

    /// <summary>
    /// Builds a new owned native list and appends the elements in the order c enumerates them. The
    /// foreach casts each element, so an item that is not a LayoutObject throws
    /// InvalidCastException partway through, leaving the earlier items already added.
    /// </summary>
    public LayoutObjectsCollection(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (LayoutObject element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Each conversion creates a new owned native list and calls Add once per element, so it costs
    /// one native call for each item.
    /// </summary>
    public static implicit operator LayoutObjectsCollection(LayoutObject[] inVal)
   {
      LayoutObjectsCollection result = new LayoutObjectsCollection();
      foreach (LayoutObject er in inVal)
      {
         result.Add(er);
      }
      return result;
   }
   /// <summary>
   /// Sizes the array from Count, then fills it through CopyTo, which reads each element with
   /// getitemcopy.
   /// </summary>
   public static implicit operator LayoutObject [](LayoutObjectsCollection inVal)
   {
      LayoutObject[] result = new LayoutObject[inVal.Count];
      inVal.CopyTo(result);
      return result;
   }
    public static implicit operator LayoutObjectsCollection(System.Collections.Generic.List<LayoutObject> inVal)
   {
      LayoutObjectsCollection result = new LayoutObjectsCollection();
      foreach (LayoutObject er in inVal)
      {
         result.Add(er);
      }
      return result;
   }
   public static implicit operator System.Collections.Generic.List<LayoutObject>(LayoutObjectsCollection inVal)
   {
      return new System.Collections.Generic.List<LayoutObject>(inVal);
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
  /// Reads through getitem and writes through setitem. Any index range checking happens on the
  /// native side, and a failure there surfaces as the rethrown pending exception.
  /// </summary>
  public LayoutObject this[int index]  {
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
    // Negative values are rejected too, because comparing an int with a uint promotes both to
    // long. With Count 5, setting 3 or -1 throws, while setting 10 reserves room for 10.
    set {
      if (value < size())
        throw new System.ArgumentOutOfRangeException("Capacity");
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

    public void CopyTo(LayoutObject[] array)
   {
      CopyTo(0, array, 0, this.Count);
   }

   public void CopyTo(LayoutObject[] array, int arrayIndex)
   {
      CopyTo(0, array, arrayIndex, this.Count);
   }

    /// <summary>
    /// Validates all arguments before copying anything, so a bad call leaves the array untouched.
    /// </summary>
    public void CopyTo(Int32 index, LayoutObject[] array, Int32 arrayIndex, Int32 count)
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
      // For example, with Count 4, index 2 and count 3, the sum 2 + 3 = 5 exceeds 4 and the call
      // throws ArgumentException.
      if (index+count > this.Count || arrayIndex+count > array.Length)
         throw new ArgumentException("Number of elements to copy is too large.");
      // Each element is fetched from native code with its own call to getitemcopy and stored with
      // SetValue.
      for (int i = 0; i < count; i++)
         array.SetValue(getitemcopy(index+i), arrayIndex+i);
   }

    System.Collections.Generic.IEnumerator<LayoutObject> System.Collections.Generic.IEnumerable<LayoutObject>.GetEnumerator() {
      return new LayoutObjectsCollectionEnumerator(this);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new LayoutObjectsCollectionEnumerator(this);
    }

   /// <summary>
   /// Returning the concrete enumerator type lets a foreach over a statically typed collection skip
   /// the interface calls.
   /// </summary>
   public LayoutObjectsCollectionEnumerator GetEnumerator()
   {
      return new LayoutObjectsCollectionEnumerator(this);
   }

    // Type-safe enumerator
   /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
   /// whenever the collection is modified. This has been done for changes in the size of the
   /// collection but not when one of the elements of the collection is modified as it is a bit
   /// tricky to detect unmanaged code that modifies the collection under our feet.
   public sealed class LayoutObjectsCollectionEnumerator : System.Collections.IEnumerator
    , System.Collections.Generic.IEnumerator<LayoutObject>
    {
      private LayoutObjectsCollection collectionRef;
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Count taken when the enumerator was created. MoveNext compares the current Count against
      /// it to detect adds or removes.
      /// </summary>
      private int currentSize;

      public LayoutObjectsCollectionEnumerator(LayoutObjectsCollection collection) {
         collectionRef = collection;
         currentIndex = -1;
         currentObject = null;
         currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public LayoutObject Current {
         get {
            if (currentIndex == -1)
               throw new System.InvalidOperationException("Enumeration not started.");
            if (currentIndex > currentSize - 1)
               throw new System.InvalidOperationException("Enumeration finished.");
            if (currentObject == null)
               throw new System.InvalidOperationException("Collection modified.");
            return (LayoutObject)currentObject;
         }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
         get {
            return Current;
         }
      }

      /// <summary>
      /// With three items, currentIndex goes -1, 0, 1, 2, and the fourth call returns false because
      /// 3 &lt; 3 fails. The same false result, with currentObject cleared, follows any change in
      /// Count since creation.
      /// </summary>
      public bool MoveNext() {
         int size = collectionRef.Count;
         bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
         if (moveOkay) {
            currentIndex++;
            // Fetches the element through the indexer at the moment of the move, so Current
            // returns that stored value even if native code replaces the item afterwards.
            currentObject = collectionRef[currentIndex];
         } else {
            currentObject = null;
         }
         return moveOkay;
      }

      /// <summary>
      /// The position is reset before the size check, so the enumerator is back at the start even
      /// when the InvalidOperationException is thrown.
      /// </summary>
      public void Reset() {
         currentIndex = -1;
         currentObject = null;
         if (collectionRef.Count != currentSize) {
            throw new System.InvalidOperationException("Collection modified.");
         }
      }

      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
   }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_Clear(swigCPtr);
    // Native calls record a failure instead of throwing across the boundary. This check, repeated
    // after every call in the class, rethrows that failure as a managed exception.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(LayoutObject x) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_Add(swigCPtr, LayoutObject.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native count as uint. Count and Capacity cast it to int.
  /// </summary>
  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty native list and takes ownership of it. The pending-exception check runs after
  /// the base pointer has already been wrapped.
  /// </summary>
  public LayoutObjectsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Layout_LayoutObjectsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a native copy of other and owns it. A null other is passed on as a zero handle.
  /// </summary>
  public LayoutObjectsCollection(LayoutObjectsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Layout_LayoutObjectsCollection__SWIG_1(LayoutObjectsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes capacity to the native constructor unchecked, so any rejection of a negative value
  /// comes back as the pending exception.
  /// </summary>
  public LayoutObjectsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Layout_LayoutObjectsCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Used only by CopyTo. The result is wrapped with ownership false.
  /// </summary>
  private LayoutObject getitemcopy(int index) {
    LayoutObject ret = DordeRoNativePINVOKE.makeLayoutObject(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_getitemcopy(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Used by the indexer and therefore by the enumerator. The result is wrapped with ownership
  /// false.
  /// </summary>
  private LayoutObject getitem(int index) {
    LayoutObject ret = DordeRoNativePINVOKE.makeLayoutObject(DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_getitem(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, LayoutObject val) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_setitem(swigCPtr, index, LayoutObject.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(LayoutObjectsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_AddRange(swigCPtr, LayoutObjectsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when native code yields a zero pointer; otherwise the new wrapper owns the native
  /// list it returns.
  /// </summary>
  public LayoutObjectsCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_GetRange(swigCPtr, index, count);
    LayoutObjectsCollection ret = (cPtr == IntPtr.Zero) ? null : new LayoutObjectsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, LayoutObject x) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_Insert(swigCPtr, index, LayoutObject.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, LayoutObjectsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_InsertRange(swigCPtr, index, LayoutObjectsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it does not need an existing list. Like GetRange, it returns null for a zero
  /// pointer and otherwise gives ownership to the caller.
  /// </summary>
  public static LayoutObjectsCollection Repeat(LayoutObject value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_Repeat(LayoutObject.getCPtr(value), count);
    LayoutObjectsCollection ret = (cPtr == IntPtr.Zero) ? null : new LayoutObjectsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, LayoutObjectsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_SetRange(swigCPtr, index, LayoutObjectsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove pass only the element's native handle, so matching
  /// is decided entirely by native code.
  /// </summary>
  public bool Contains(LayoutObject value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_Contains(swigCPtr, LayoutObject.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(LayoutObject value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_IndexOf(swigCPtr, LayoutObject.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(LayoutObject value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_LastIndexOf(swigCPtr, LayoutObject.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(LayoutObject value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Layout_LayoutObjectsCollection_Remove(swigCPtr, LayoutObject.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
