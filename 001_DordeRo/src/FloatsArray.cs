/*
 * Presents a native float vector to .NET as an IList<float>. Every member passes the held native
 * pointer to a DordeRoNativePINVOKE entry point and afterwards rethrows any exception the native
 * side left pending. A wrapper either allocates a native vector it owns or wraps a pointer handed
 * in with an ownership flag, and only an owned vector is deleted by Dispose or the finalizer.
 * Implicit conversions with float[] and List<float> copy one element per native call, through Add
 * going in and CopyTo coming out. The nested enumerator reads through the indexer and ends early
 * once the native count no longer matches the count it recorded at creation.
 */
namespace DordeRo {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class FloatsArray : IDisposable, IEnumerable, IList<float> {
  /// <summary>
  /// HandleRef pairing the native pointer with this wrapper, so the wrapper cannot be collected
  /// while a native call is using the pointer; it becomes a zero handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must free the native vector; it is cleared before the delete so the
  /// vector is deleted only once.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// Takes an existing native pointer; cMemoryOwn must be true only if no other code frees that
  /// vector, or it ends up freed twice or not at all.
  /// </summary>
  internal FloatsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle so it can still be passed to native calls, as the copy
  /// constructor and the range methods do.
  /// </summary>
  internal static HandleRef getCPtr(FloatsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose(false) so an owned vector is still freed if the caller never disposed the
  /// wrapper.
  /// </summary>
  ~FloatsArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native vector is already freed, so finalization is skipped.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking makes the pointer check and reset atomic against the finalizer or another thread
    // calling Dispose; after the handle is zero, further calls do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_FloatsArray(swigCPtr);
        }
        // Reset whether or not the vector was owned, so a disposed non-owning wrapper no longer
        // uses the pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The parameterless constructor runs first, so a native vector already exists when the null
  /// check throws. The foreach casts each element to float, so a boxed double in the collection
  /// throws on the first such element.
  /// </summary>
  public FloatsArray(ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (float val in c) {
      this.Add(val);
    }
  }

  /// <summary>
  /// Creates an owned native vector and adds each value in turn; a null array throws once the
  /// foreach starts. Example: new float[] {1.5f, 2.5f} makes two native Add calls and gives a Count
  /// of 2.
  /// </summary>
  public static implicit operator FloatsArray(float[] inVal) {
    FloatsArray outVal = new FloatsArray();
    foreach (float val in inVal) {
            outVal.Add(val);
    }
    return outVal;
  }

  /// <summary>
  /// Allocates from Count and fills the array through CopyTo, one native read per element.
  /// </summary>
  public static implicit operator float[](FloatsArray inVal) {
    float[] outVal = new float[inVal.Count];
    inVal.CopyTo(outVal);
    return outVal;
  }

  public static implicit operator FloatsArray(List<float> inVal) {
    FloatsArray outVal = new FloatsArray();
    foreach (float val in inVal) {
            outVal.Add(val);
    }
    return outVal;
  }

  public static implicit operator List<float>(FloatsArray inVal) {
    // The List constructor copies through this type's collection interface, so the list does not
    // depend on the native vector afterwards.
    List<float> outVal = new List<float>(inVal);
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

  /// <summary>
  /// Both accessors pass the index unchanged to the native side, reading through getitem and
  /// writing through setitem.
  /// </summary>
  public float this[int index]  {
    get {
      return getitem(index);
    }
    
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// The getter returns the native reserved size. The setter throws for any value below the current
  /// size; the int is compared with the unsigned size as a long, so negative values also throw.
  /// Example: with Count 4, setting 2 throws and setting 16 reserves room for 16.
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

  public void CopyTo(float[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(float[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validates everything before writing, so a call that throws leaves the array untouched.
  /// Example: index 1 and count 4 against Count 4 gives 5 &gt; 4 and throws; count 3 copies
  /// elements 1 through 3 into array[arrayIndex] onward.
  /// </summary>
  public void CopyTo(int index, float[] array, int arrayIndex, int count) {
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

  IEnumerator<float> System.Collections.Generic.IEnumerable<float>.GetEnumerator() {
    return new FloatsArrayEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new FloatsArrayEnumerator(this);
  }

  /// <summary>
  /// foreach uses this strongly typed overload; the two interface implementations return the same
  /// enumerator type.
  /// </summary>
  public FloatsArrayEnumerator GetEnumerator() {
    return new FloatsArrayEnumerator(this);
  }

  public void Clear() {
    // The check after each native call converts an error the native side recorded during that call
    // into a managed exception thrown here.
    DordeRoNativePINVOKE.DordeRo_FloatsArray_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(float x) {
    DordeRoNativePINVOKE.DordeRo_FloatsArray_Add(swigCPtr, x);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_FloatsArray_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_FloatsArray_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_FloatsArray_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Allocates an empty native vector owned by this wrapper.
  /// </summary>
  public FloatsArray() : this(DordeRoNativePINVOKE.new_DordeRo_FloatsArray__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the other vector's contents into a new owned native vector; a null argument goes across
  /// as a zero handle.
  /// </summary>
  public FloatsArray(FloatsArray other) : this(DordeRoNativePINVOKE.new_DordeRo_FloatsArray__SWIG_1(FloatsArray.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public FloatsArray(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_FloatsArray__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Used by CopyTo for each element, whereas the indexer getter goes through getitem.
  /// </summary>
  private float getitemcopy(int index) {
    float ret = DordeRoNativePINVOKE.DordeRo_FloatsArray_getitemcopy(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private float getitem(int index) {
    float ret = DordeRoNativePINVOKE.DordeRo_FloatsArray_getitem(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, float val) {
    DordeRoNativePINVOKE.DordeRo_FloatsArray_setitem(swigCPtr, index, val);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(FloatsArray values) {
    DordeRoNativePINVOKE.DordeRo_FloatsArray_AddRange(swigCPtr, FloatsArray.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public FloatsArray GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_FloatsArray_GetRange(swigCPtr, index, count);
    // GetRange returns a separate native vector, wrapped as owned so disposing it frees that
    // vector; a zero pointer yields null. The pending check comes after wrapping, so an owned
    // wrapper may already exist when the exception is thrown.
    FloatsArray ret = (cPtr == IntPtr.Zero) ? null : new FloatsArray(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, float x) {
    DordeRoNativePINVOKE.DordeRo_FloatsArray_Insert(swigCPtr, index, x);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, FloatsArray values) {
    DordeRoNativePINVOKE.DordeRo_FloatsArray_InsertRange(swigCPtr, index, FloatsArray.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_FloatsArray_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_FloatsArray_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public static FloatsArray Repeat(float value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_FloatsArray_Repeat(value, count);
    // Result wrapped as owned, or null for a zero pointer, as in GetRange.
    FloatsArray ret = (cPtr == IntPtr.Zero) ? null : new FloatsArray(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_FloatsArray_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_FloatsArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, FloatsArray values) {
    DordeRoNativePINVOKE.DordeRo_FloatsArray_SetRange(swigCPtr, index, FloatsArray.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(float value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_FloatsArray_Contains(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(float value) {
    int ret = DordeRoNativePINVOKE.DordeRo_FloatsArray_IndexOf(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(float value) {
    int ret = DordeRoNativePINVOKE.DordeRo_FloatsArray_LastIndexOf(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(float value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_FloatsArray_Remove(swigCPtr, value);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

 /// <summary>
 /// Steps through the vector by index using the indexer and records the count at creation. When the
 /// count changes between steps, the walk stops instead of reading past the end. Only the count is
 /// compared, so overwriting an element through the indexer goes unnoticed.
 /// </summary>
 public sealed class FloatsArrayEnumerator : IEnumerator
    , IEnumerator<float>
  {
    private FloatsArray collectionRef;
    private int currentIndex;
    /// <summary>
    /// Boxed current value; null when no element is valid, before the first step or after MoveNext
    /// has returned false.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count taken at construction, compared on each step to notice insertions and removals.
    /// </summary>
    private int currentSize;

    public FloatsArrayEnumerator(FloatsArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public float Current {
      get {
        // Checked in order: not started, past the end, then no element held. Once MoveNext has
        // returned false, currentObject is null, so Current throws.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (float)currentObject;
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
      // Moves on only while the next index is below the live count and the count equals the one
      // recorded at creation. Example: over 2 elements, the third call tests 2 < 2, which is
      // false, and returns false. If an element was removed meanwhile, size 1 differs from 2 and
      // the walk ends.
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
    /// Rewinds first, then throws if the count changed. The recorded count is kept, so MoveNext
    /// keeps failing after such a change.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Clears only the position; neither the collection nor its native vector is disposed.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

}

}
