/*
 * Presents a native byte vector to .NET as an IList<byte>. Each operation forwards the held native
 * pointer to a DordeRoNativePINVOKE entry point, then rethrows any exception the native side left
 * pending. A wrapper either allocates a new native vector that it owns or wraps a pointer handed
 * in with an ownership flag, and Dispose or the finalizer deletes the vector only when it is
 * owned. Conversions to and from byte[] and List<byte> copy element by element through Add or
 * CopyTo, so each element costs one native call. The nested enumerator reads through the indexer
 * and stops once the native count differs from the count it saw at creation.
 */
namespace DordeRo {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class BytesArray : IDisposable, IEnumerable, IList<byte> {
  /// <summary>
  /// Native pointer paired with this wrapper in a HandleRef, so the wrapper stays reachable for the
  /// length of each native call; it is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper must delete the native vector; Dispose clears it before deleting so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// Wraps an existing native pointer; pass cMemoryOwn true only when nothing else will free that
  /// vector, otherwise it is deleted twice or never.
  /// </summary>
  internal BytesArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets native calls accept a null wrapper by passing a zero handle in its place, as the copy
  /// constructor and the range methods do for their arguments.
  /// </summary>
  internal static HandleRef getCPtr(BytesArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose(false) so that an owned vector the caller never disposed is still freed when the
  /// wrapper is collected.
  /// </summary>
  ~BytesArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native memory is already released at this point, so the finalizer is skipped.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes checking and clearing the pointer one step against a concurrent Dispose or
    // the finalizer; once the handle is zero, later calls do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_BytesArray(swigCPtr);
        }
        // Cleared even when not owned, so a non-owning wrapper also stops using the pointer after
        // disposal.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Chains to the parameterless constructor first, so the native vector already exists when the
  /// null check throws. The foreach casts each element to byte, so a boxed int in the collection
  /// throws on the first such element.
  /// </summary>
  public BytesArray(ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (byte val in c) {
      this.Add(val);
    }
  }

  /// <summary>
  /// Builds a new owned native vector by adding each byte in turn; a null array throws once the
  /// foreach starts. Example: new byte[] {1, 2, 3} makes three native Add calls and gives a Count
  /// of 3.
  /// </summary>
  public static implicit operator BytesArray(byte[] inVal) {
    BytesArray outVal = new BytesArray();
    foreach (byte val in inVal) {
            outVal.Add(val);
    }
    return outVal;
  }

  /// <summary>
  /// Sizes the managed array from Count, then fills it through CopyTo, which makes one native read
  /// per element.
  /// </summary>
  public static implicit operator byte[](BytesArray inVal) {
    byte[] outVal = new byte[inVal.Count];
    inVal.CopyTo(outVal);
    return outVal;
  }

  public static implicit operator BytesArray(List<byte> inVal) {
    BytesArray outVal = new BytesArray();
    foreach (byte val in inVal) {
            outVal.Add(val);
    }
    return outVal;
  }

  public static implicit operator List<byte>(BytesArray inVal) {
    // The List constructor reads the contents through this type's collection interface, so the new
    // list no longer depends on the native vector.
    List<byte> outVal = new List<byte>(inVal);
    return outVal;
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

  public byte this[int index]  {
    get {
      return getitem(index);
    }
    
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// The getter reports the native reserved size. The setter rejects any value below the current
  /// size; because the int is compared with the unsigned size as a long, negative values are
  /// rejected too. Example: with Count 10, setting 5 throws and setting 64 reserves room for 64.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);    }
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

  public void CopyTo(byte[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(byte[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Checks every argument before writing anything, so a call that throws leaves the array
  /// unchanged. Example: index 2 and count 5 against Count 6 gives 7 &gt; 6 and throws; against
  /// Count 8 it copies elements 2 through 6 into array[arrayIndex] onward.
  /// </summary>
  public void CopyTo(int index, byte[] array, int arrayIndex, int count) {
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

  IEnumerator<byte> System.Collections.Generic.IEnumerable<byte>.GetEnumerator() {
    return new BytesArrayEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new BytesArrayEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public, strongly typed overload; the two interface versions return the
  /// same enumerator type.
  /// </summary>
  public BytesArrayEnumerator GetEnumerator() {
    return new BytesArrayEnumerator(this);
  }

  public void Clear() {
    // Every native call in this class is followed by this check, which turns an error the native
    // side recorded during the call into a managed exception thrown here.
    DordeRoNativePINVOKE.DordeRo_BytesArray_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(byte x) {
    DordeRoNativePINVOKE.DordeRo_BytesArray_Add(swigCPtr, x);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_BytesArray_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_BytesArray_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_BytesArray_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Allocates an empty native vector that this wrapper owns.
  /// </summary>
  public BytesArray() : this(DordeRoNativePINVOKE.new_DordeRo_BytesArray__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new owned native vector from the other one's contents; a null argument goes across
  /// as a zero handle.
  /// </summary>
  public BytesArray(BytesArray other) : this(DordeRoNativePINVOKE.new_DordeRo_BytesArray__SWIG_1(BytesArray.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BytesArray(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_BytesArray__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// CopyTo reads through this per element, while the indexer getter uses getitem.
  /// </summary>
  private byte getitemcopy(int index) {
    byte ret = DordeRoNativePINVOKE.DordeRo_BytesArray_getitemcopy(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private byte getitem(int index) {
    byte ret = DordeRoNativePINVOKE.DordeRo_BytesArray_getitem(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, byte val) {
    DordeRoNativePINVOKE.DordeRo_BytesArray_setitem(swigCPtr, index, val);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(BytesArray values) {
    DordeRoNativePINVOKE.DordeRo_BytesArray_AddRange(swigCPtr, BytesArray.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public BytesArray GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_BytesArray_GetRange(swigCPtr, index, count);
    // The range comes back as a separate native vector, wrapped as owned so that disposing it
    // frees that vector; a zero pointer yields null. The pending check runs after wrapping, so an
    // owned wrapper can already exist when the exception is thrown.
    BytesArray ret = (cPtr == IntPtr.Zero) ? null : new BytesArray(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, byte x) {
    DordeRoNativePINVOKE.DordeRo_BytesArray_Insert(swigCPtr, index, x);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, BytesArray values) {
    DordeRoNativePINVOKE.DordeRo_BytesArray_InsertRange(swigCPtr, index, BytesArray.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_BytesArray_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_BytesArray_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static BytesArray Repeat(byte value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_BytesArray_Repeat(value, count);
    // Wrapped as owned like GetRange, with null for a zero pointer.
    BytesArray ret = (cPtr == IntPtr.Zero) ? null : new BytesArray(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_BytesArray_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_BytesArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, BytesArray values) {
    DordeRoNativePINVOKE.DordeRo_BytesArray_SetRange(swigCPtr, index, BytesArray.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(byte value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_BytesArray_Contains(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(byte value) {
    int ret = DordeRoNativePINVOKE.DordeRo_BytesArray_IndexOf(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(byte value) {
    int ret = DordeRoNativePINVOKE.DordeRo_BytesArray_LastIndexOf(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(byte value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_BytesArray_Remove(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

 /// <summary>
 /// Walks the vector by index through the indexer and remembers the count at creation. A change in
 /// count between steps ends the walk instead of reading past the end. Because only the count is
 /// compared, replacing an element through the indexer is not detected.
 /// </summary>
 public sealed class BytesArrayEnumerator : IEnumerator
    , IEnumerator<byte>
  {
    private BytesArray collectionRef;
    private int currentIndex;
    /// <summary>
    /// Boxed copy of the current element; null means there is no valid element, either before the
    /// first step or after MoveNext returned false.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count taken at construction and compared on each step to detect insertions and removals.
    /// </summary>
    private int currentSize;

    public BytesArrayEnumerator(BytesArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public byte Current {
      get {
        // The checks run in order: not started, past the end, then no element held. After MoveNext
        // returns false, currentObject is null, so reading Current throws.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (byte)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Advances only while the next index is in range and the count still matches the one taken
      // at creation. Example: over 3 elements, the fourth call tests 3 < 3, which is false, and
      // returns false. If one element was added after creation, size 4 differs from 3 and the walk
      // ends at once.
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
    /// Rewinds before checking the count, so a changed collection leaves the enumerator rewound but
    /// throwing. The stored count is kept, so later MoveNext calls keep failing.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only clears the position; the collection and its native vector stay alive.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

}

}
