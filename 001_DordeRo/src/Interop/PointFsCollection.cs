/*
 * Keeps a growable list of System.Drawing.PointF values in native memory and exposes it as an
 * IList<PointF>, with each operation crossing into DordeRoNativePINVOKE through the handle in
 * swigCPtr. After every native call, SWIGPendingException.Pending is checked and any exception
 * recorded on the native side is rethrown here. Values go in by copying X and Y into a temporary
 * interop PointF that is disposed in a finally block. They come out by reading getX/getY from a
 * returned interop PointF, which is then disposed. The nested enumerator takes a snapshot of Count
 * and stops when the count differs. Dispose frees native storage only when swigCMemOwn is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DordeRo.Interop {

public class PointFsCollection : IDisposable, IEnumerable, IList<System.Drawing.PointF>
{
  /// <summary>
  /// Detects changes to the collection by comparing counts only, so a change that keeps the count,
  /// such as assigning through the indexer, goes unnoticed.
  /// </summary>
  public sealed class PointFsCollectionEnumerator : IEnumerator<System.Drawing.PointF>
  {
    private PointFsCollection collectionRef;
    /// <summary>
    /// Starts at -1 so that Current can tell an enumeration that has not yet begun.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the boxed element read by the last successful MoveNext; null means there is no valid
    /// element, either before the start or after MoveNext returned false.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count taken when the enumerator is created and used by MoveNext and Reset to detect adds or
    /// removes.
    /// </summary>
    private int currentSize;

    public PointFsCollectionEnumerator(PointFsCollection collection)
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public System.Drawing.PointF Current
    {
      get
      {
        // Current throws before the first MoveNext, and whenever currentObject is null, which
        // MoveNext sets whenever it returns false.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (System.Drawing.PointF)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current
    {
      get
      {
        return Current;
      }
    }

    public bool MoveNext()
    {
      int size = collectionRef.Count;
      // Advances only if the next index fits and the size still matches the snapshot; for example,
      // with a snapshot of 3 after an Add makes the size 4, MoveNext returns false instead of
      // throwing.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay)
      {
        currentIndex++;
        // Each step costs one native call through the indexer, and the copied value is boxed into
        // currentObject.
        currentObject = collectionRef[currentIndex];
      }
      else
        currentObject = null;
      return moveOkay;
    }

    public void Reset()
    {
      currentIndex = -1;
      currentObject = null;
      // The position is cleared before the count check, so even when Reset throws, the enumerator
      // is back before the first element.
      if (collectionRef.Count != currentSize)
      {
        throw new InvalidOperationException("Collection modified.");
      }
    }
    
    /// <summary>
    /// The enumerator owns no native memory, so disposing it only clears its position.
    /// </summary>
    public void Dispose()
    {
      currentIndex = -1;
      currentObject = null;
    }
  }
  
  /// <summary>
  /// HandleRef keeps this wrapper reachable until each platform invoke call that receives it has
  /// completed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native list; when false, another owner frees it.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// Wraps an existing native list; cMemoryOwn decides whether this wrapper will delete it.
  /// </summary>
  internal PointFsCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PointFsCollection obj) {
    // A null wrapper becomes a zero pointer, so the native side receives a null list.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PointFsCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes the finalizer and explicit Dispose. Clearing swigCMemOwn before the delete
  /// and zeroing the handle afterwards make any later call a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Interop_PointFsCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  
  /// <summary>
  /// Chains to the parameterless constructor so that an owned native list exists before the
  /// elements are added. Each element of c must be a PointF, or the cast in foreach throws
  /// InvalidCastException.
  /// </summary>
  public PointFsCollection(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (System.Drawing.PointF element in c) {
      this.Add(element);
    }
  }
  
  /// <summary>
  /// Each implicit conversion into this type allocates a new native list owned by the result.
  /// </summary>
  public static implicit operator PointFsCollection(System.Drawing.PointF[] inVal) {
    PointFsCollection pFC = new PointFsCollection();
    foreach (System.Drawing.PointF element in inVal) {
      pFC.Add(element);
    }
    return pFC;
  }
  
  /// <summary>
  /// Copies out through CopyTo, which makes one native call per element.
  /// </summary>
  public static implicit operator System.Drawing.PointF[](PointFsCollection inVal) {
    System.Drawing.PointF[] arr = new System.Drawing.PointF[inVal.Count];
    inVal.CopyTo(arr);
    return arr;
  }
  
  public static implicit operator PointFsCollection(List<System.Drawing.PointF> inVal) {
    PointFsCollection pFC = new PointFsCollection();
    foreach (System.Drawing.PointF element in inVal) {
      pFC.Add(element);
    }
    return pFC;
  }
  
  public static implicit operator List<System.Drawing.PointF>(PointFsCollection inVal) {
    // The List constructor reads the elements through the IEnumerable<PointF> implementation.
    return new List<System.Drawing.PointF>(inVal);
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

  public System.Drawing.PointF this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// The setter rejects a value below the current count; for example, with 5 elements, setting 3
  /// throws and setting 10 reserves room for 10.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      if (value < (int)size())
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

  public void CopyTo(System.Drawing.PointF[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }
  
  public void CopyTo(System.Drawing.PointF[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }
  
  /// <summary>
  /// Checks the argument order before any element is read. With Count 4 and index 1, a count of 3
  /// passes (1+3=4), while a count of 4 throws because 5 exceeds 4. The elements are then fetched
  /// one by one through getitemcopy.
  /// </summary>
  public void CopyTo(int index, System.Drawing.PointF[] array, int arrayIndex, int count)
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

  IEnumerator<System.Drawing.PointF> System.Collections.Generic.IEnumerable<System.Drawing.PointF>.GetEnumerator()
  {
    return new PointFsCollectionEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator()
  {
    return new PointFsCollectionEnumerator(this);
  }

  /// <summary>
  /// Being public, this overload is the one foreach binds to, which avoids going through the
  /// interface.
  /// </summary>
  public PointFsCollectionEnumerator GetEnumerator() {
    return new PointFsCollectionEnumerator(this);
  }
  
  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_Clear(swigCPtr);
    // The same check follows every native call in this class, turning an error recorded by the
    // native side into a managed exception at the call site.
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(System.Drawing.PointF x) {
    // The native side receives only a pointer to this temporary, and the finally block disposes it
    // even when the pending exception is rethrown.
    PointF temp00 = new PointF(x.X, x.Y);
    try {
      DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_Add(swigCPtr, PointF.getCPtr(temp00));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      temp00.Dispose();
    }
  }

  /// <summary>
  /// The native size is unsigned, so Count and Capacity cast it to int.
  /// </summary>
  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty native list owned by this wrapper; the pending check runs after the chained
  /// constructor has stored the handle.
  /// </summary>
  public PointFsCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Interop_PointFsCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the elements of other into a new owned native list; a null other is passed as a zero
  /// pointer.
  /// </summary>
  public PointFsCollection(PointFsCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_PointFsCollection__SWIG_1(PointFsCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public PointFsCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Interop_PointFsCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// CopyTo reads elements through this method, while the indexer uses getitem.
  /// </summary>
  private System.Drawing.PointF getitemcopy(int index) {
    PointF ret0 = new PointF(DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_getitemcopy(swigCPtr, index), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    // The coordinates are copied into a value struct before Dispose, so the result does not depend
    // on the freed native object.
    System.Drawing.PointF ret = new System.Drawing.PointF(ret0.getX(), ret0.getY());
    ret0.Dispose();
    return ret;
  }

  private System.Drawing.PointF getitem(int index) {
    PointF ret0 = new PointF(DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_getitem(swigCPtr, index), true, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    System.Drawing.PointF ret = new System.Drawing.PointF(ret0.getX(), ret0.getY());
    ret0.Dispose();
    return ret;
  }

  /// <summary>
  /// The indexer setter writes through this method, using the same temporary copy and
  /// finally-dispose pattern as Add.
  /// </summary>
  private void setitem(int index, System.Drawing.PointF val) {
    PointF temp10 = new PointF(val.X, val.Y);
    try {
      DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_setitem(swigCPtr, index, PointF.getCPtr(temp10));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      temp10.Dispose();
    }
  }

  /// <summary>
  /// Passes the handle of values; a null values becomes a zero pointer.
  /// </summary>
  public void AddRange(PointFsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_AddRange(swigCPtr, PointFsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owned native list, or null when the native call yields a zero pointer.
  /// </summary>
  public PointFsCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_GetRange(swigCPtr, index, count);
    PointFsCollection ret = (cPtr == IntPtr.Zero) ? null : new PointFsCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, System.Drawing.PointF x) {
    PointF temp30 = new PointF(x.X, x.Y);
    try {
      DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_Insert(swigCPtr, index, PointF.getCPtr(temp30));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      temp30.Dispose();
    }
  }

  public void InsertRange(int index, PointFsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_InsertRange(swigCPtr, index, PointFsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned list of count copies of value, again through a temporary interop PointF.
  /// </summary>
  public static PointFsCollection Repeat(System.Drawing.PointF value, int count) {
    PointF temp40 = new PointF(value.X, value.Y);
    try {
      IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_Repeat(PointF.getCPtr(temp40), count);
      PointFsCollection ret = (cPtr == IntPtr.Zero) ? null : new PointFsCollection(cPtr, true);
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      temp40.Dispose();
    }
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, PointFsCollection values) {
    DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_SetRange(swigCPtr, index, PointFsCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Comparison for equality happens on the native side; the search value crosses as a temporary
  /// copy.
  /// </summary>
  public bool Contains(System.Drawing.PointF value) {
    PointF temp50 = new PointF(value.X, value.Y);
    try {
      bool ret = DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_Contains(swigCPtr, PointF.getCPtr(temp50));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      temp50.Dispose();
    }
  }

  /// <summary>
  /// Returns the index computed by the native side for the first match.
  /// </summary>
  public int IndexOf(System.Drawing.PointF value) {
    PointF temp60 = new PointF(value.X, value.Y);
    try {
      int ret = DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_IndexOf(swigCPtr, PointF.getCPtr(temp60));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      temp60.Dispose();
    }
  }

  public int LastIndexOf(System.Drawing.PointF value) {
    PointF temp70 = new PointF(value.X, value.Y);
    try {
      int ret = DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_LastIndexOf(swigCPtr, PointF.getCPtr(temp70));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      temp70.Dispose();
    }
  }

  /// <summary>
  /// Returns the native result telling whether a matching element was removed.
  /// </summary>
  public bool Remove(System.Drawing.PointF value) {
    PointF temp80 = new PointF(value.X, value.Y);
    try {
      bool ret = DordeRoNativePINVOKE.DordeRo_Interop_PointFsCollection_Remove(swigCPtr, PointF.getCPtr(temp80));
      if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      temp80.Dispose();
    }
  }
}
}
