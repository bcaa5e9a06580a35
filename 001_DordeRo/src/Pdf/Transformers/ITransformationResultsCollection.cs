/*
 * Wraps a native list of ITransformationResult items, held through a handle, so managed code can
 * use it as an IList. Every list operation forwards the stored handle to a DordeRoNativePINVOKE
 * entry point and then rethrows any exception the native side left pending, so native failures
 * reach callers as managed exceptions. Lists made by the public constructors, GetRange or Repeat
 * own their native storage and free it on Dispose or finalization, while the internal constructor
 * lets the caller choose ownership. The nested enumerator reads items by index through the indexer
 * and stops or throws once the element count differs from the count it captured.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using DordeRo;
using DordeRo.Interop;

namespace DordeRo.Pdf.Transformers
{

public class ITransformationResultsCollection : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IList<ITransformationResult>
 {
  /// <summary>
  /// Handle to the native list; Dispose replaces it with a zero handle, which turns any later
  /// Dispose call into a no-op.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native list; it is cleared before the delete call so
  /// the delete can run at most once.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose deletes it; with
  /// IntPtr.Zero the wrapper's Dispose does nothing.
  /// </summary>
  internal ITransformationResultsCollection(IntPtr cPtr, bool cMemoryOwn) 
  {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this list to native calls; a null wrapper becomes a zero handle
  /// instead of a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(ITransformationResultsCollection obj) 
  {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization; it frees an
  /// owned native list the same way Dispose does.
  /// </summary>
  ~ITransformationResultsCollection() 
  {
    Dispose(false);
  }

  public void Dispose() 
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is not consulted, so both paths release native memory identically; the
  /// handle is zeroed even when the list is not owned, so the wrapper stops referring to borrowed
  /// memory.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    // Serializes disposal so that two concurrent Dispose calls cannot both reach the delete.
    lock(this) 
    {
      if (swigCPtr.Handle != IntPtr.Zero)
      {
        if (swigCMemOwn)
        {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Pdf_Transformers_ITransformationResultsCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  // Begin of extra methods to implement IList<> from System.Collections.Generic
  
  /// <summary>Create a container with initial content of any collection having same type elements</summary>
  public ITransformationResultsCollection(System.Collections.ICollection c) : this() {
    // Each element is appended with Add in enumeration order; an element that is not an
    // ITransformationResult makes the foreach cast throw InvalidCastException, leaving the
    // elements before it in the list.
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ITransformationResult element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Allocates a new owned native list and appends the array's elements in order; an empty array
  /// gives an empty list.
  /// </summary>
  public static implicit operator ITransformationResultsCollection(ITransformationResult[] inVal) 
  {
    ITransformationResultsCollection ret = new ITransformationResultsCollection();
    foreach (ITransformationResult element in inVal)
      ret.Add(element);
    return ret;
  }

  /// <summary> Convert a ITransformationResultsCollection to an array of ITransformationResult. </summary>
  public static implicit operator ITransformationResult[](ITransformationResultsCollection inVal)
  {
    // The array is sized from Count and filled through CopyTo, which fetches each item with
    // getitemcopy.
    ITransformationResult[] arr = new ITransformationResult[inVal.Count];
    inVal.CopyTo(arr);
    return arr;
  }

  /// <summary> Convert a List of ITransformationResult to an instance of ITransformationResultsCollection. </summary>
  public static implicit operator ITransformationResultsCollection(List<ITransformationResult> inVal)
  {
    // Same as the array conversion: a fresh owned native list filled by one Add per element.
    ITransformationResultsCollection ret = new ITransformationResultsCollection();
    foreach (ITransformationResult element in inVal)
      ret.Add(element);
    return ret;
  }

  /// <summary>Convert a ITransformationResultsCollection to a List of ITransformationResult.</summary>
  /// <remarks>Element are copied on the target and the target list is therefore independant from source ITransformationResultsCollection.</remarks>
  public static implicit operator List<ITransformationResult>(ITransformationResultsCollection inVal)
  {
    // List<T> reads this collection through its IEnumerable<T> implementation, so the copy goes
    // through the nested enumerator and its size checks.
    return new List<ITransformationResult>(inVal); 
  }

  /// <summary>Returns false as this implementation is mutable</summary>
  public bool IsFixedSize {
    get { return false; }
  }

  /// <summary>Returns false as this implementation is mutable</summary>
  public bool IsReadOnly { 
    get { return false; }
  }

  //
  // Summary:
  //     Gets or sets the element at the specified index.
  //
  // Parameters:
  //   index:
  //     The zero-based index of the element to get or set.
  //
  // Returns:
  //     The element at the specified index.
  public ITransformationResult this[int index] {
    get {
      // This wrapper does no bounds check of its own; the index goes straight to the native
      // getitem or setitem, which decides what a bad index does.
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>Gets or sets the number of elements for which the internal storage is allocated.</summary>
  public int Capacity {
    get {
	  // The native capacity is unsigned and is cast to int here.
	  return (int)capacity();
    } 
    set {
      // Shrinking below the current element count is refused before reserve is called: with 5
      // items, setting Capacity to 3 throws, while 8 asks the native reserve for room for 8.
      if (value < size()) throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  /// <summary>Gets the number of elements actually contained in the ITransformationResultsCollection.</summary>
  public int Count {
    get {
      // size() is unsigned; the cast to int relies on the count staying within int range.
      return (int)size();
    } 
  }

  /// <summary>Returns false as this implementation is not synchronized.</summary>
  public bool IsSynchronized {
    get { return false; }
  }

  public void CopyTo(ITransformationResult[] array)
  {
    // Copies every item to the start of the array; the length check in the four-argument overload
    // throws if the array is shorter than Count.
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>Copy the content of the ITransformationResultsCollection into an standard array</summary>
  public void CopyTo(ITransformationResult[] array, int arrayIndex) 
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }
  
  /// <summary>Copy the content of the ITransformationResultsCollection into an standard array</summary>
  public void CopyTo(int index, ITransformationResult[] array, int arrayIndex, int count) 
  {
    // All checks run before the first write, so a call that fails any of them leaves the array
    // untouched.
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
    // With 4 items, index 1 and count 3 pass because 1+3 = 4, but index 2 and count 3 fail because
    // 5 > 4; likewise arrayIndex 2 with count 3 needs an array of at least 5 slots.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // One native getitemcopy call per element, stored with Array.SetValue.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i); 
   }

// Explicit implementation IEnumerable<ITransformationResult>.GetEnumerator()
// IEnumerable<ITransformationResult> interface for foreach and Linq etc.
  IEnumerator<ITransformationResult> System.Collections.Generic.IEnumerable<ITransformationResult>.GetEnumerator() {
    // The explicit interface versions return the same nested enumerator, so foreach over the
    // interface, LINQ and List<T> all get its size checks.
    return new ITransformationResultsCollectionEnumerator(this);
  } 
  // Explicit implementation IEnumerable.GetEnumerator()
  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ITransformationResultsCollectionEnumerator(this);
  }

  // Type-safe GetEnumerator()
  public ITransformationResultsCollectionEnumerator GetEnumerator() {
    // Each call creates a fresh enumerator positioned before the first item.
    return new ITransformationResultsCollectionEnumerator(this);
  }
 
  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class ITransformationResultsCollectionEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ITransformationResult> {
    private ITransformationResultsCollection collectionRef;
    /// <summary>
    /// -1 means before the first item; only a successful MoveNext advances it.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Item read by the last successful MoveNext; null before the start and after any MoveNext that
    /// returned false.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count captured at construction; MoveNext compares it with the live Count to notice additions
    /// or removals.
    /// </summary>
    private int currentSize;

    public ITransformationResultsCollectionEnumerator(ITransformationResultsCollection collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public ITransformationResult Current {
      get { 
        // Before the first MoveNext (or after Reset) the first check throws; once MoveNext has
        // returned false, currentObject is null and the null check throws.
        if (currentIndex == -1) throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1) throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null) throw new InvalidOperationException("Collection modified.");
        return (ITransformationResult)currentObject;
      }
    }

    // IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get { return Current;
      }
    }

    // Type-safe iterator MoveNext
    public bool MoveNext() {
      int size = collectionRef.Count;
      // Advancing needs a next index below the live Count and an unchanged Count. With 3 items,
      // calls succeed at indexes 0, 1 and 2 and the fourth fails since 3 < 3 is false; if an item
      // was added after the start, every call fails since 4 differs from 3.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Reads through the indexer, so each step is one native getitem call.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// Rewinds but keeps the originally captured count, so if the size has changed the check throws
    /// after rewinding and this enumerator can no longer advance.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only clears the position; the enumerator holds the collection by reference and does not
    /// dispose it.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  // End of extra methods to implement IList<> from System.Collections.Generic
  
  public void Clear() {
    // As in every native call here, the pending-exception check directly follows the call so an
    // error recorded by native code is raised by the method that caused it.
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(ITransformationResult x) {
    // The element travels as its handle via ITransformationResult.getCPtr; a null element is sent
    // as a zero handle.
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_Add(swigCPtr, ITransformationResult.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Backs Count and the Capacity setter's lower bound.
  /// </summary>
  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Used only by the Capacity setter, after its lower-bound check.
  /// </summary>
  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Allocates an empty native list that this wrapper owns.
  /// </summary>
  public ITransformationResultsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_ITransformationResultsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned native list from other's handle; a null other is passed as a zero handle.
  /// </summary>
  public ITransformationResultsCollection(ITransformationResultsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_ITransformationResultsCollection__SWIG_1(ITransformationResultsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ITransformationResultsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_ITransformationResultsCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private ITransformationResult getitemcopy(int index) {
    // Used by CopyTo; makeITransformationResult turns the returned native pointer into a managed
    // ITransformationResult.
    ITransformationResult ret = DordeRoNativePINVOKE.makeITransformationResult(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_getitemcopy(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private ITransformationResult getitem(int index) {
    // Used by the indexer getter and therefore by the enumerator on every step.
    ITransformationResult ret = DordeRoNativePINVOKE.makeITransformationResult(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_getitem(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ITransformationResult val) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_setitem(swigCPtr, index, ITransformationResult.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends all of values in one native call rather than one Add per element.
  /// </summary>
  public void AddRange(ITransformationResultsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_AddRange(swigCPtr, ITransformationResultsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public ITransformationResultsCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_GetRange(swigCPtr, index, count);
    // A zero pointer from native code yields null; otherwise the new wrapper owns the returned
    // range, so disposing it frees that native list.
    ITransformationResultsCollection ret = (cPtr == IntPtr.Zero) ? null : new ITransformationResultsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ITransformationResult x) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_Insert(swigCPtr, index, ITransformationResult.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, ITransformationResultsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_InsertRange(swigCPtr, index, ITransformationResultsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory; its result is owned in the same way as GetRange's and is null when native code
  /// returns a zero pointer.
  /// </summary>
  public static ITransformationResultsCollection Repeat(ITransformationResult value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_Repeat(ITransformationResult.getCPtr(value), count);
    ITransformationResultsCollection ret = (cPtr == IntPtr.Zero) ? null : new ITransformationResultsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, ITransformationResultsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_SetRange(swigCPtr, index, ITransformationResultsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove pass only the element's handle, so matching happens
  /// in native code rather than through managed Equals.
  /// </summary>
  public bool Contains(ITransformationResult value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_Contains(swigCPtr, ITransformationResult.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(ITransformationResult value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_IndexOf(swigCPtr, ITransformationResult.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(ITransformationResult value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_LastIndexOf(swigCPtr, ITransformationResult.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(ITransformationResult value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_ITransformationResultsCollection_Remove(swigCPtr, ITransformationResult.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

 }

}
