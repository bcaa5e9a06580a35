/*
 * Wraps a native list of SolidObject behind the .NET IList<SolidObject> interface. Nearly every
 * operation forwards through DordeRoNativePINVOKE using the handle in swigCPtr, then checks the
 * pending-exception slot, so an error recorded natively is rethrown as a .NET exception. The
 * native list is deleted on dispose only if this wrapper owns it, and the handle is then zeroed.
 * Implicit conversions to and from arrays and List<SolidObject> copy element by element. The
 * nested enumerator walks indexes and stops when it sees Count change.
 */
namespace DordeRo.Model.Plumbing {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;


/** <summary>SolidObjectsCollection is a list of SolidObject instances.</summary>*/
public class SolidObjectsCollection : IDisposable, IEnumerable, IList<SolidObject> {
  /// <summary>
  /// Native handle to the list. HandleRef keeps this wrapper reachable while a native call is using
  /// the pointer. It holds a zero handle after dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper owns the native list and must delete it. It is cleared before the
  /// delete call, so a second Dispose cannot delete the list again.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Set by whoever hands this collection out. While it is set, that object stays reachable for as
  /// long as the collection is.
  /// </summary>
  internal object owner;

  /// <summary>
  /// Wraps an existing native pointer without copying. cMemoryOwn decides whether Dispose deletes
  /// it.
  /// </summary>
  internal SolidObjectsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a .NET
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(SolidObjectsCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~SolidObjectsCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises the finalizer and explicit Dispose. The handle is zeroed even when this
  /// wrapper does not own the list, so every later forwarding call passes a null pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_SolidObjectsCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  #region IEnumerable implementation

  #region IEnumerable implementation

  /// <summary>
  /// Builds an empty owned native list, then appends the items of c in enumeration order. An item
  /// that is not a SolidObject makes the foreach cast throw InvalidCastException.
  /// </summary>
  public SolidObjectsCollection (ICollection c) : this()
  {
    if (c == null)
      throw new ArgumentNullException ("c");

    foreach (SolidObject o in c)
      Add (o);
  }

  #endregion

  IEnumerator<SolidObject> IEnumerable<SolidObject>.GetEnumerator ()
  {
    return new SolidObjectsCollectionEnumerator(this);
  }

  
  IEnumerator IEnumerable.GetEnumerator ()
  {
    return new SolidObjectsCollectionEnumerator(this);
  }
 
  /// <summary>
  /// This typed overload is what foreach binds to. The two explicit interface versions return the
  /// same enumerator type.
  /// </summary>
  public SolidObjectsCollectionEnumerator GetEnumerator()
  {
    return new SolidObjectsCollectionEnumerator(this);
  }
  
  #endregion

  #region IList implementation

  /// <summary>
  /// Creates a new owned native list and adds each array element in order. A null array makes the
  /// foreach throw.
  /// </summary>
  public static implicit operator SolidObjectsCollection (SolidObject[] inVal) {
    SolidObjectsCollection returnVal = new SolidObjectsCollection();
    foreach (SolidObject elem in inVal)
      returnVal.Add(elem);
    return returnVal;
  }

  /// <summary>
  /// Sizes the array from Count and fills it through CopyTo, which fetches each item with
  /// getitemcopy rather than the indexer.
  /// </summary>
  public static implicit operator SolidObject[] (SolidObjectsCollection inVal) {
    SolidObject[] returnVal = new SolidObject[inVal.Count];
    inVal.CopyTo(returnVal);
    return returnVal;
  } 

  public static implicit operator SolidObjectsCollection(List<SolidObject> inVal) {
    SolidObjectsCollection returnVal = new SolidObjectsCollection();
    foreach (SolidObject elem in inVal)
      returnVal.Add(elem);
    return returnVal;
  }

  /// <summary>
  /// List's constructor pulls the items through this type's IEnumerable&lt;SolidObject&gt;
  /// enumerator.
  /// </summary>
  public static implicit operator List<SolidObject>(SolidObjectsCollection inVal) {
    return new System.Collections.Generic.List<SolidObject>(inVal);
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

  public SolidObject this[int index]  {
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
      // Refuses to shrink below the current number of items. For example, with 5 items, Capacity =
      // 3 throws, while Capacity = 10 reserves room for 10.
      if (value < size())
        throw new System.ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  /// <summary>
  /// Read from the native list on every call and not cached, so it always reflects the latest Add
  /// or Remove.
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

  public void CopyTo(SolidObject[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(SolidObject[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All arguments are validated before anything is copied, so a rejected call leaves array
  /// untouched. Example: with Count 4, index 1 and count 3 copies items 1 to 3. A count of 4 gives
  /// index+count = 5 &gt; 4 and throws.
  /// </summary>
  public void CopyTo(int index, SolidObject[] array, int arrayIndex, int count)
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
    // Each slot gets the result of getitemcopy for that index, which is a separate native accessor
    // from the one the indexer uses.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }
 

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(SolidObject x) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_Add(swigCPtr, SolidObject.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new, empty native list owned by this wrapper.
  /// </summary>
  public SolidObjectsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_SolidObjectsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned native list from other. A null other is passed on as a zero handle.
  /// </summary>
  public SolidObjectsCollection(SolidObjectsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_SolidObjectsCollection__SWIG_1(SolidObjectsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Starts an empty owned list with room reserved for the given capacity.
  /// </summary>
  public SolidObjectsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_SolidObjectsCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both getitemcopy and getitem pass false to makeSolidObject. The only difference between them
  /// is which native accessor they call.
  /// </summary>
  private SolidObject getitemcopy(int index) {
    SolidObject ret = DordeRoNativePINVOKE.makeSolidObject(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_getitemcopy(swigCPtr, index),false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private SolidObject getitem(int index) {
    SolidObject ret = DordeRoNativePINVOKE.makeSolidObject(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_getitem(swigCPtr, index),false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, SolidObject val) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_setitem(swigCPtr, index, SolidObject.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(SolidObjectsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_AddRange(swigCPtr, SolidObjectsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is a new collection owning its own native list, or null when the native call
  /// returns a zero pointer.
  /// </summary>
  public SolidObjectsCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_GetRange(swigCPtr, index, count);
    SolidObjectsCollection ret = (cPtr == IntPtr.Zero) ? null : new SolidObjectsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, SolidObject x) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_Insert(swigCPtr, index, SolidObject.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, SolidObjectsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_InsertRange(swigCPtr, index, SolidObjectsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it builds a new owned list of count entries from value without needing an existing
  /// collection.
  /// </summary>
  public static SolidObjectsCollection Repeat(SolidObject value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_Repeat(SolidObject.getCPtr(value), count);
    SolidObjectsCollection ret = (cPtr == IntPtr.Zero) ? null : new SolidObjectsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, SolidObjectsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_SetRange(swigCPtr, index, SolidObjectsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Matching is done by the native side on the element's handle, not by .NET Equals. The same
  /// holds for IndexOf, LastIndexOf and Remove.
  /// </summary>
  public bool Contains(SolidObject value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_Contains(swigCPtr, SolidObject.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(SolidObject value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_IndexOf(swigCPtr, SolidObject.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(SolidObject value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_LastIndexOf(swigCPtr, SolidObject.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(SolidObject value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_SolidObjectsCollection_Remove(swigCPtr, SolidObject.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Records Count when created. MoveNext stops as soon as the live Count differs from it, so
  /// adding or removing items during a foreach ends the loop early rather than skipping or
  /// repeating items.
  /// </summary>
  public sealed class SolidObjectsCollectionEnumerator : IEnumerator, IEnumerator<SolidObject>, IDisposable
  {
    private SolidObjectsCollection collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public SolidObjectsCollectionEnumerator(SolidObjectsCollection collection) 
    {
      collectionRef = collection;
      // -1 marks the position before the first item. The Current getter rejects it.
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }
      
    // Type-safe iterator Current
    public SolidObject Current
    {
      get 
      {
        // The checks run in order: not yet started, then past the end, then no current item. The
        // third catches the state MoveNext leaves after it refuses a move.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1) 
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (SolidObject)currentObject;
      }
    }

    // IEnumerator.Current
    object System.Collections.IEnumerator.Current
    {
      get
      {
        return Current;
      } 
    }

    // Type-unsafe IEnumerator.MoveNext
    public bool MoveNext() 
    {
      int size = collectionRef.Count;
      // Example: the recorded size is 3 and the index is 2. Then 3 < 3 fails, so the method
      // returns false and clears currentObject. If an item was removed, size is 2 and the method
      // also fails.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) 
      {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
        return true;
      } 
      else
      {
        currentObject = null; 
        return false;
      }
    }
          
    // Type-unsafe IEnumerator.Reset
    public void Reset() 
    { 
      currentIndex = -1;
      currentObject = null;      
      // The position is cleared first. If the collection changed since creation, Reset still
      // throws, leaving the enumerator unusable.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    // IDisposable
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  #endregion
}

}
