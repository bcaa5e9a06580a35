/*
 * Wraps a native list of PdfItem values behind the .NET IList<PdfItem> interface, so managed code
 * can index, edit, copy and enumerate it like a List. Nearly every member forwards to a
 * DordeRoNativePINVOKE entry point through the swigCPtr handle. After the native call it checks
 * SWIGPendingException.Pending and rethrows any error raised on the native side. The nested
 * enumerator walks the list by index through the indexer and stops once Count no longer matches
 * the size it captured when created. Disposal deletes the native list only when this wrapper owns
 * it, and then zeroes the handle.
 */
namespace DordeRo.Pdf.Plumbing {
using System;
using System.Runtime.InteropServices;

public class PdfArrayItemsCollection : IDisposable, global::System.Collections.IEnumerable, global::System.Collections.Generic.IList<PdfItem>
 {
/// <summary>
/// PdfArrayItemsCollection wrapped collection enumerator.
/// </summary>
    public sealed class PdfArrayItemsCollectionEnumerator : global::System.Collections.IEnumerator, global::System.Collections.Generic.IEnumerator<PdfItem> {
// PdfArrayItemsCollection collection to enumerate.
PdfArrayItemsCollection collectionRef;

// Collection index of the current item.
int currentIndex;

// Current item holder, a collection value copy.
object currentObject;
 
// Size of the collection, in items. Fixed when the enumerator is created.
int currentSize;

/// <summary>
/// Collection enumerator.
/// </summary>
public PdfArrayItemsCollectionEnumerator(PdfArrayItemsCollection collection)
{
// Collection to enumerate.
collectionRef = collection;

// No selection.
currentIndex  = -1;

// Empty holder.
currentObject = null;

// Fix the size.
currentSize = collectionRef.Count;
}


/// <summary>
/// Type-specific enumeration method, for IEnumerator interface.
/// </summary>
  public PdfItem Current {
// The checks run in order: not started, past the fixed size, then an empty holder. MoveNext clears
// the holder whenever it returns false, so the last check is what fires after the end is reached.
// For a 3-item list, the fourth MoveNext leaves currentIndex at 2 and sets currentObject to null.
get {
// Selection checks.
if(currentIndex == -1)
   throw new System.InvalidOperationException("Enumeration not started.");

if(currentIndex > (currentSize - 1))
   throw new System.InvalidOperationException("Enumeration finished.");

// A null holder also stands for a collection whose size changed, because MoveNext clears it in
// that case.
if(currentObject == null)
   throw new System.InvalidOperationException("Collection modified.");

return (PdfItem)currentObject;
}
  }

/// <summary>
/// Type-agnostic enumeration method, for IEnumerator interface.
/// </summary>
  object System.Collections.IEnumerator.Current { 
get { 
    return Current; 
     }
   }

/// <summary>
/// Advances the enumerator to the next element of the collection.
/// </summary>
  public bool MoveNext() {
// Count is read from the native side on every call and compared with the size fixed at creation.
// Only a change in size is caught, so replacing an item through the indexer does not stop the
// enumeration. Example with 2 items: the first call moves -1 to 0 and the second 0 to 1, while the
// third sees 2 < 2 fail and returns false.
int currentCollectionSize = collectionRef.Count;

// Fixed size, test the current index. The collection size must not change.
bool r = ((currentIndex + 1 < currentCollectionSize) &&
          (currentCollectionSize == currentSize)); 

// Advance the index and take the value.
if(r) {
// There should be no size change while advancing.
   currentIndex++;
   // Items come from the indexer (getitem), whereas CopyTo reads through getitemcopy.
   currentObject = collectionRef[currentIndex];

   return r;
     } else {
// End reached or size changed, expire.
   currentObject = null;
  
   return r;
     }
}

/// <summary>
/// Resets the enumerator and collection index.
/// </summary>
  public void Reset() {
// Mark the initial state.
currentIndex  = -1;

// No item.
currentObject = null;

// Check collection no change at Reset.
if(collectionRef.Count != currentSize) {
   // The index and holder are cleared before the size check, so even when this throws, the
   // enumerator is back in its not-started state.
   throw new InvalidOperationException("Collection modified.");
}
  }

/// <summary>
/// Enumerator disposal.
/// </summary>
public void Dispose() {
  // Only the position is cleared; the enumerator keeps its reference to the collection.
  currentIndex = -1;
  currentObject = null;
   }
    }




  /// <summary>
  /// Handle to the native list, passed to every native call. HandleRef keeps this wrapper reachable
  /// for the length of such a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native list. Public constructors, GetRange and Repeat create
  /// owned lists.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether this wrapper is responsible for
  /// deleting it.
  /// </summary>
  internal PdfArrayItemsCollection(IntPtr cPtr, bool cMemoryOwn)
  {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a zero pointer instead of the
  /// call failing with a NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(PdfArrayItemsCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

  /// <summary>
  /// The finalizer takes the same release path as Dispose, with disposing set to false.
  /// </summary>
  ~PdfArrayItemsCollection()
  {
       Dispose(false);
  }

  /// <summary>
  /// Once the native list has been released here, the finalizer has nothing left to do, so it is
  /// suppressed.
  /// </summary>
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle zeroed after it, so the native
  /// delete runs at most once. Any later call sees a zero handle and does nothing. The lock keeps a
  /// concurrent Dispose from racing the finalizer or another caller.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Plumbing_PdfArrayItemsCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      }
  }

  /// <summary>
  /// Builds a new owned native list, then adds each element in order. The foreach cast throws
  /// InvalidCastException if an element is not a PdfItem.
  /// </summary>
  public PdfArrayItemsCollection(global::System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (PdfItem element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Each array element is appended with Add into a freshly created, owned native list.
  /// </summary>
  public static implicit operator PdfArrayItemsCollection(PdfItem[] inVal) {
    PdfArrayItemsCollection collection = new PdfArrayItemsCollection();
    foreach (PdfItem val in inVal) {
      collection.Add(val);
    }
    return collection;
  }

  /// <summary>
  /// The array is sized from Count and filled through CopyTo, so items are read with getitemcopy.
  /// </summary>
  public static implicit operator PdfItem[](PdfArrayItemsCollection inVal) {
    PdfItem[] arr = new PdfItem[inVal.Count];
    inVal.CopyTo(arr);
    return arr;
  }

  /// <summary>
  /// Same as the array conversion: a new owned list filled by Add in List order.
  /// </summary>
  public static implicit operator PdfArrayItemsCollection(global::System.Collections.Generic.List<PdfItem> inVal) {
    PdfArrayItemsCollection collection = new PdfArrayItemsCollection();
    foreach (PdfItem val in inVal) {
      collection.Add(val);
    }
    return collection;
  }

  /// <summary>
  /// The new List is filled from this collection's items, in index order.
  /// </summary>
  public static implicit operator global::System.Collections.Generic.List<PdfItem>(PdfArrayItemsCollection inVal) {
    global::System.Collections.Generic.List<PdfItem> arr = new global::System.Collections.Generic.List<PdfItem>(inVal);
    return arr;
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
  /// Reads and writes go straight to the native getitem and setitem. Any out-of-range index is
  /// reported by the native side as a pending exception rethrown here.
  /// </summary>
  public PdfItem this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// The setter refuses to shrink below the current item count. With Count 5, setting 3 throws
  /// ArgumentOutOfRangeException, while setting 10 reserves room for 10 items.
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
  /// The native unsigned size is cast to int.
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

  /// <summary>
  /// Copies the whole list to the start of the array.
  /// </summary>
  public void CopyTo(PdfItem[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// Copies the whole list starting at arrayIndex; the range check in the full overload applies.
  /// </summary>
  public void CopyTo(PdfItem[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All arguments are validated before any item is copied, so a rejected call leaves the array
  /// untouched. Example: with Count 4, index 2 and count 3 gives 5 &gt; 4, which throws
  /// ArgumentException. Items are fetched one at a time with getitemcopy.
  /// </summary>
  public void CopyTo(int index, PdfItem[] array, int arrayIndex, int count)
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
  /// Each call returns a fresh enumerator whose size is fixed at that moment.
  /// </summary>
  global::System.Collections.Generic.IEnumerator<PdfItem> global::System.Collections.Generic.IEnumerable<PdfItem>.GetEnumerator() {
    return new PdfArrayItemsCollectionEnumerator(this);
  }

  global::System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
        return new PdfArrayItemsCollectionEnumerator(this);
  }

  /// <summary>
  /// A foreach over a variable of this class binds to this public method and gets the concrete
  /// enumerator type.
  /// </summary>
  public PdfArrayItemsCollectionEnumerator GetEnumerator() {
        return new PdfArrayItemsCollectionEnumerator(this);
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the item's native pointer; a null item is sent as a zero pointer through
  /// PdfItem.getCPtr.
  /// </summary>
  public void Add(PdfItem x) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_Add(swigCPtr, PdfItem.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Private helpers like this one back the public Count and Capacity properties.
  /// </summary>
  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called only from the Capacity setter, after its lower-bound check.
  /// </summary>
  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The new native list is owned, so Dispose or the finalizer deletes it.
  /// </summary>
  public PdfArrayItemsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfArrayItemsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned native list from the other collection's native pointer; a null argument is
  /// passed as a zero pointer.
  /// </summary>
  public PdfArrayItemsCollection(PdfArrayItemsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfArrayItemsCollection__SWIG_1(PdfArrayItemsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfArrayItemsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Plumbing_PdfArrayItemsCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the native item with makePdfItem and the flag false, unlike getitem, which reads from a
  /// different native entry point.
  /// </summary>
  private PdfItem getitemcopy(int index) {
    PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_getitemcopy(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private PdfItem getitem(int index) {
    PdfItem ret = DordeRoNativePINVOKE.makePdfItem(DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_getitem(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, PdfItem val) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_setitem(swigCPtr, index, PdfItem.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(PdfArrayItemsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_AddRange(swigCPtr, PdfArrayItemsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero native pointer yields null; otherwise the result is a new, owned collection. The
  /// pending-exception check comes after the wrapper is built, so on error that wrapper is left for
  /// the finalizer.
  /// </summary>
  public PdfArrayItemsCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_GetRange(swigCPtr, index, count);
    PdfArrayItemsCollection ret = (cPtr == IntPtr.Zero) ? null : new PdfArrayItemsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, PdfItem x) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_Insert(swigCPtr, index, PdfItem.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The values collection is passed by its native pointer; a null collection becomes a zero
  /// pointer.
  /// </summary>
  public void InsertRange(int index, PdfArrayItemsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_InsertRange(swigCPtr, index, PdfArrayItemsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned list holding value count times, or returns null if the native side gives
  /// back a zero pointer.
  /// </summary>
  public static PdfArrayItemsCollection Repeat(PdfItem value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_Repeat(PdfItem.getCPtr(value), count);
    PdfArrayItemsCollection ret = (cPtr == IntPtr.Zero) ? null : new PdfArrayItemsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reverses only the slice of count items starting at index; bounds are checked natively.
  /// </summary>
  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overwrites items starting at index with the contents of values, through one native call.
  /// </summary>
  public void SetRange(int index, PdfArrayItemsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_SetRange(swigCPtr, index, PdfArrayItemsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The match test is done on the native side, using the item's native pointer.
  /// </summary>
  public bool Contains(PdfItem value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_Contains(swigCPtr, PdfItem.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(PdfItem value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_IndexOf(swigCPtr, PdfItem.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(PdfItem value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_LastIndexOf(swigCPtr, PdfItem.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native side's bool result instead of throwing when the item is not found.
  /// </summary>
  public bool Remove(PdfItem value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Plumbing_PdfArrayItemsCollection_Remove(swigCPtr, PdfItem.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

 }

}
