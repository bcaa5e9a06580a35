/*
 * Wraps native model objects (a list of Cell values, a Column and a Columns container) in managed
 * classes that hold a native pointer and forward every operation to a DordeRoNativePINVOKE entry
 * point. After each native call the wrapper checks SWIGPendingException and rethrows any error the
 * native side left pending. Each wrapper records whether it owns its native object: Dispose or the
 * finalizer deletes it only when owned, then zeroes the handle so a repeated disposal does
 * nothing. Column and Columns also report the native object's size to the GC as memory pressure
 * and withdraw it on disposal. Columns hands out one cached, non-owning ColumnsCollection.
 */
namespace DordeRo.Model.Plumbing {
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

/// <summary>
/// Managed list view over a native list of Cell. Every read, write and search runs natively through
/// swigCPtr, and the class adds IList semantics, conversions to and from arrays and List, and an
/// enumerator that detects size changes.
/// </summary>
public class CellsCollection : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IList<DordeRo.Model.Plumbing.Cell>, System.Collections.Generic.ICollection<DordeRo.Model.Plumbing.Cell>, System.Collections.Generic.IEnumerable<DordeRo.Model.Plumbing.Cell>
 {
  /// <summary>
  /// Native list pointer wrapped in a HandleRef with this wrapper, so the wrapper stays reachable
  /// while an interop call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list. It is cleared before the delete call, so a
  /// second Dispose cannot delete the list twice.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// Passing false for cMemoryOwn makes Dispose only drop the pointer, leaving the native list
  /// alive for whoever owns it.
  /// </summary>
  internal CellsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native entry points receive a null pointer instead of
  /// the call throwing on the managed side.
  /// </summary>
  internal static HandleRef getCPtr(CellsCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CellsCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes a Dispose call with the finalizer or another Dispose call. The handle is
  /// zeroed whether or not the list was owned, so later calls pass a zero pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_CellsCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
    }
  /// <summary>
  /// Chains to the parameterless constructor to create an empty owned native list, then appends the
  /// elements in order. The foreach casts each element to Cell, so a non-Cell element throws
  /// InvalidCastException partway through.
  /// </summary>
  public CellsCollection(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new System.ArgumentNullException("c");
    foreach (DordeRo.Model.Plumbing.Cell element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Builds a new owned native list and adds the array's elements in order. A null array throws
  /// from the foreach.
  /// </summary>
  public static implicit operator CellsCollection(DordeRo.Model.Plumbing.Cell[] inVal) {
    CellsCollection newColl = new CellsCollection();
    foreach( DordeRo.Model.Plumbing.Cell valInVal in inVal )
      {
      newColl.Add(valInVal);
      }
    return newColl;
  }

  /// <summary>
  /// Sizes the array from Count and fills it through CopyTo, so its elements come from getitemcopy
  /// rather than from the indexer's getitem.
  /// </summary>
  public static implicit operator DordeRo.Model.Plumbing.Cell[](CellsCollection inVal) {
    DordeRo.Model.Plumbing.Cell[] newColl = new DordeRo.Model.Plumbing.Cell[inVal.Count];
    inVal.CopyTo(newColl, 0);
    return newColl;
  }

  /// <summary>
  /// Same as the array conversion: a fresh owned native list filled in the List's order.
  /// </summary>
  public static implicit operator CellsCollection(System.Collections.Generic.List<DordeRo.Model.Plumbing.Cell> inVal) {
    CellsCollection newColl = new CellsCollection();
    foreach( DordeRo.Model.Plumbing.Cell valInVal in inVal )
      {
      newColl.Add(valInVal);
      }
    return newColl;
  }

  /// <summary>
  /// Because this class implements ICollection of Cell, the List constructor takes its size from
  /// Count and fills itself through CopyTo, so the elements come from getitemcopy.
  /// </summary>
  public static implicit operator System.Collections.Generic.List<DordeRo.Model.Plumbing.Cell>(CellsCollection inVal) {
    return new System.Collections.Generic.List<DordeRo.Model.Plumbing.Cell>(inVal);
  }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class CellsCollectionEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<DordeRo.Model.Plumbing.Cell>, IDisposable
    {
      /// <summary>
      /// The collection being walked. Dispose clears only the position, not this reference.
      /// </summary>
      private CellsCollection collectionRef;
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Count captured when the enumerator was created. MoveNext compares the live Count against
      /// it to detect additions or removals.
      /// </summary>
      private int currentSize;

      /// <summary>
      /// Starts before the first element, so Current throws until MoveNext has returned true once.
      /// </summary>
      public CellsCollectionEnumerator(CellsCollection collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public DordeRo.Model.Plumbing.Cell Current {
        // Current is valid only after a MoveNext that returned true. Otherwise currentIndex is
        // still -1 or currentObject has been nulled, and one of the InvalidOperationExceptions is
        // thrown.
        get {
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new System.InvalidOperationException("Collection modified.");
          return (DordeRo.Model.Plumbing.Cell)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Re-reads Count on every step and advances only if the next index exists and the size still
      /// matches the snapshot. Example: created over 3 cells, two moves made, then an Add makes
      /// Count 4, so the next MoveNext returns false and clears currentObject. Elements are read
      /// through the indexer, which uses getitem.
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
      /// The position is rewound before the size check, so the enumerator is back at the start even
      /// when the exception is thrown.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only resets position. Neither the collection nor any Cell it returned is disposed here.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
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
  /// Reads go through getitem and writes through setitem. Any check on the index range happens on
  /// the native side.
  /// </summary>
  public DordeRo.Model.Plumbing.Cell this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// An int value and the uint size are compared as long. Example: value -1 against size 0 gives -1
  /// &lt; 0 and throws, so a negative value never reaches the uint cast in reserve.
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
  /// Converts the native uint size to int for the IList and ICollection contracts.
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
  public void CopyTo(DordeRo.Model.Plumbing.Cell[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// Copies the whole list starting at arrayIndex in the array.
  /// </summary>
  public void CopyTo(DordeRo.Model.Plumbing.Cell[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validates before copying anything, so a rejected call leaves the array untouched. Example:
  /// Count 5, index 2, count 4 gives 2+4 = 6 &gt; 5, which throws ArgumentException.
  /// </summary>
  public void CopyTo(int index, DordeRo.Model.Plumbing.Cell[] array, int arrayIndex, int count)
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
    // Each element is fetched through getitemcopy and stored with SetValue.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  System.Collections.Generic.IEnumerator<DordeRo.Model.Plumbing.Cell> System.Collections.Generic.IEnumerable<DordeRo.Model.Plumbing.Cell>.GetEnumerator() {
    return new CellsCollectionEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new CellsCollectionEnumerator(this);
  }

  /// <summary>
  /// Returning the concrete enumerator type lets foreach on a CellsCollection variable bind to it
  /// directly, without going through the interface.
  /// </summary>
  public CellsCollectionEnumerator GetEnumerator() {
    return new CellsCollectionEnumerator(this);
  }

  /// <summary>
  /// Empties the native list. Cell wrappers obtained earlier are not disposed by this call.
  /// </summary>
  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_Clear(swigCPtr);
    // Native errors are recorded as pending rather than thrown across the boundary, so each call
    // must check and rethrow right after returning.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null Cell is passed as a zero pointer through Cell.getCPtr.
  /// </summary>
  public void Add(DordeRo.Model.Plumbing.Cell x) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_Add(swigCPtr, DordeRo.Model.Plumbing.Cell.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Raw native element count, shared by Count, the Capacity setter's check and the enumerator.
  /// </summary>
  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only reached from the Capacity setter, which has already rejected values below the current
  /// size.
  /// </summary>
  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty native list owned by this wrapper. The pending-error check runs after the
  /// chained constructor has already stored the pointer.
  /// </summary>
  public CellsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_CellsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the other list natively into a new list that this wrapper owns. A null other is passed
  /// as a zero pointer.
  /// </summary>
  public CellsCollection(CellsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_CellsCollection__SWIG_1(CellsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned, empty native list with the requested capacity.
  /// </summary>
  public CellsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Plumbing_CellsCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the pointer returned by the copy entry point in a new Cell, or returns null when the
  /// pointer is zero. It is used by CopyTo and therefore by both conversions out of this class.
  /// </summary>
  private DordeRo.Model.Plumbing.Cell getitemcopy(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_getitemcopy(swigCPtr, index);
    DordeRo.Model.Plumbing.Cell ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Model.Plumbing.Cell(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping as getitemcopy but through the plain getitem entry point. It is used by the
  /// indexer and the enumerator.
  /// </summary>
  private DordeRo.Model.Plumbing.Cell getitem(int index) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_getitem(swigCPtr, index);
    DordeRo.Model.Plumbing.Cell ret = (cPtr == IntPtr.Zero) ? null : new DordeRo.Model.Plumbing.Cell(cPtr, true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, DordeRo.Model.Plumbing.Cell val) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_setitem(swigCPtr, index, DordeRo.Model.Plumbing.Cell.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends natively from another collection. A null values argument is passed as a zero pointer.
  /// </summary>
  public void AddRange(CellsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_AddRange(swigCPtr, CellsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new list owned by the returned wrapper, or null when the native side returns a zero
  /// pointer.
  /// </summary>
  public CellsCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_GetRange(swigCPtr, index, count);
    CellsCollection ret = (cPtr == IntPtr.Zero) ? null : new CellsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, DordeRo.Model.Plumbing.Cell x) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_Insert(swigCPtr, index, DordeRo.Model.Plumbing.Cell.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, CellsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_InsertRange(swigCPtr, index, CellsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory: the native side builds the repeated list, and the returned wrapper owns it.
  /// </summary>
  public static CellsCollection Repeat(DordeRo.Model.Plumbing.Cell value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_Repeat(DordeRo.Model.Plumbing.Cell.getCPtr(value), count);
    CellsCollection ret = (cPtr == IntPtr.Zero) ? null : new CellsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, CellsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_SetRange(swigCPtr, index, CellsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The comparison is done natively against the Cell's pointer handle. Contains, IndexOf,
  /// LastIndexOf and Remove all work this way.
  /// </summary>
  public bool Contains(DordeRo.Model.Plumbing.Cell value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_Contains(swigCPtr, DordeRo.Model.Plumbing.Cell.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(DordeRo.Model.Plumbing.Cell value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_IndexOf(swigCPtr, DordeRo.Model.Plumbing.Cell.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(DordeRo.Model.Plumbing.Cell value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_LastIndexOf(swigCPtr, DordeRo.Model.Plumbing.Cell.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native result, so false means the native side found no matching element.
  /// </summary>
  public bool Remove(DordeRo.Model.Plumbing.Cell value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_CellsCollection_Remove(swigCPtr, DordeRo.Model.Plumbing.Cell.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Managed handle for a native column exposing Width and Spacing. Equality and hashing are
/// delegated to the native object, and its size is reported to the GC.
/// </summary>
public class Column : IEquatable<Column>, IDisposable{
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  /// <summary>
  /// Native size added to GC memory pressure in the constructor. It is zeroed when removed, so the
  /// pressure is withdrawn at most once.
  /// </summary>
  private Int32 nativeSize;
  /// <summary>
  /// Cached native hash, where 0 means not yet fetched. A native hash of 0 is therefore fetched
  /// again on every call.
  /// </summary>
  private Int32 hashCode;

  /// <summary>
  /// Sizing is skipped for a zero pointer or when calcMemSize is false, and only a positive size is
  /// reported. Pressure is added whether or not the wrapper owns the native object.
  /// </summary>
  internal Column(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr){
        if(calcMemSize){
            if((nativeSize = GetMemorySize()) > 0){
                GC.AddMemoryPressure(nativeSize);
            }
        }
    }
  }

  internal static HandleRef getCPtr(Column obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Column() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Memory pressure is removed even for non-owning wrappers, matching the constructor, which added
  /// it regardless of ownership.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
    if(swigCPtr.Handle != IntPtr.Zero){
     if (swigCMemOwnBase) {
       swigCMemOwnBase = false;
       DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Column(swigCPtr);
     }
     swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    if(nativeSize > 0){
      GC.RemoveMemoryPressure(nativeSize);
      nativeSize = 0;
    }
    }
  }

  /// <summary>
  /// The null test goes through the overloaded operator, and two distinct non-null wrappers are
  /// compared natively by IsEqual.
  /// </summary>
  public bool Equals(Column other){
    if(other == null){
        return false;
    }

    if(ReferenceEquals(this, other)){
        return true;
    }

    return this == other;
  }

  /// <summary>
  /// Requires the exact runtime type, so an instance of a derived type never equals a Column.
  /// </summary>
  public override bool Equals(object obj){
    if(obj == null){
        return false;
    }

    if(ReferenceEquals(this, obj)){
        return true;
    }

    if(obj.GetType() != GetType()){
        return false;
    }

    return Equals((Column)obj);
  }

  /// <summary>
  /// The hash is fetched from native code once and then served from the field.
  /// </summary>
  public override int GetHashCode(){
    if(hashCode == 0){
        hashCode = GetNativeHashCode();
    }

    return hashCode;
  }

  /// <summary>
  /// Two nulls are equal and null against non-null is unequal. Otherwise the native IsEqual
  /// decides, so two wrappers over equivalent native columns compare equal.
  /// </summary>
  public static bool operator==(Column obj1, Column obj2){
    if(ReferenceEquals(obj1, null)){
        return ReferenceEquals(obj2, null);
    }

    if(ReferenceEquals(obj2, null)){
        return false;
    }

    return obj1.IsEqual(obj2);
  }

  public static bool operator!=(Column obj1, Column obj2){
    return !(obj1 == obj2);
  }

  private bool IsEqual(DordeRo.Model.Plumbing.Column value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Column_IsEqual(swigCPtr, Column.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal Int32 GetNativeHashCode() {
    Int32 ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Column_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal Int32 GetMemorySize() {
    Int32 ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Column_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only notifies the native object. nativeSize and the GC pressure added in the constructor are
  /// left unchanged.
  /// </summary>
  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Column_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads and writes go straight to the native column with no managed caching.
  /// </summary>
  public double Width {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Column_Width_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Column_Width_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double Spacing {
    set {
      DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Column_Spacing_set(swigCPtr, value);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Column_Spacing_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

/// <summary>
/// Managed handle for a native container of columns. Indexing and enumeration go through a lazily
/// fetched ColumnsCollection, and equality, hashing and memory accounting follow the same scheme as
/// Column.
/// </summary>
public class Columns : IEquatable<Columns>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<Column>, IDisposable{
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;
  private Int32 nativeSize;
  /// <summary>
  /// Fetched on first use and reused afterwards, so every call to GetColumns returns the same
  /// wrapper.
  /// </summary>
  private ColumnsCollection childrenCollection;
  private Int32 hashCode;

  internal Columns(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(IntPtr.Zero != cPtr){
        if(calcMemSize){
            if((nativeSize = GetMemorySize()) > 0){
                GC.AddMemoryPressure(nativeSize);
            }
        }
    }
  }

  internal static HandleRef getCPtr(Columns obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Columns() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
    if(swigCPtr.Handle != IntPtr.Zero){
     if (swigCMemOwnBase) {
       swigCMemOwnBase = false;
       DordeRoNativePINVOKE.delete_DordeRo_Model_Plumbing_Columns(swigCPtr);
     }
     swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    if(nativeSize > 0){
      GC.RemoveMemoryPressure(nativeSize);
      nativeSize = 0;
    }
    }
  }

  /// <summary>
  /// Both enumerators delegate to the cached collection's enumerator.
  /// </summary>
  System.Collections.Generic.IEnumerator<Column> System.Collections.Generic.IEnumerable<Column>.GetEnumerator() {
    return GetColumns().GetEnumerator();
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetColumns().GetEnumerator();
  }

  /// <summary>
  /// Read-only. Index handling is whatever the collection's indexer does.
  /// </summary>
  public Column this[int index] {
    get{ 
      return GetColumns()[index];
    } 
  }

  /// <summary>
  /// On first call, fetches the native collection and records this Columns as its owner. Later
  /// calls return the cached instance.
  /// </summary>
  public ColumnsCollection GetColumns() {
    if(childrenCollection == null){
      childrenCollection = Native_GetColumns();
      childrenCollection.owner = this;
    }
    return childrenCollection;
  }

  /// <summary>
  /// Wraps with cMemoryOwn false, so disposing the collection wrapper never deletes native memory
  /// that belongs to this Columns.
  /// </summary>
  private ColumnsCollection Native_GetColumns() {
    ColumnsCollection ret = new ColumnsCollection(DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Columns_GetColumns(swigCPtr), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The text is produced natively.
  /// </summary>
  public override string ToString() {
    string ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Columns_ToString(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Equals(Columns other){
    if(other == null){
        return false;
    }

    if(ReferenceEquals(this, other)){
        return true;
    }

    return this == other;
  }

  public override bool Equals(object obj){
    if(obj == null){
        return false;
    }

    if(ReferenceEquals(this, obj)){
        return true;
    }

    if(obj.GetType() != GetType()){
        return false;
    }

    return Equals((Columns)obj);
  }

  public override int GetHashCode(){
    if(hashCode == 0){
        hashCode = GetNativeHashCode();
    }

    return hashCode;
  }

  /// <summary>
  /// Same rules as Column: null handling in managed code, and native comparison for two non-null
  /// wrappers.
  /// </summary>
  public static bool operator==(Columns obj1, Columns obj2){
    if(ReferenceEquals(obj1, null)){
        return ReferenceEquals(obj2, null);
    }

    if(ReferenceEquals(obj2, null)){
        return false;
    }

    return obj1.IsEqual(obj2);
  }

  public static bool operator!=(Columns obj1, Columns obj2){
    return !(obj1 == obj2);
  }

  private bool IsEqual(DordeRo.Model.Plumbing.Columns value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Columns_IsEqual(swigCPtr, Columns.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal Int32 GetNativeHashCode() {
    Int32 ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Columns_GetNativeHashCode(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal Int32 GetMemorySize() {
    Int32 ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Columns_GetMemorySize(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  internal void OnMemorySizeChanged() {
    DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Columns_OnMemorySizeChanged(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read directly from the native container on each access rather than from the cached collection.
  /// </summary>
  public int Count {
    get {
      int ret = DordeRoNativePINVOKE.DordeRo_Model_Plumbing_Columns_Count_get(swigCPtr);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}
}
