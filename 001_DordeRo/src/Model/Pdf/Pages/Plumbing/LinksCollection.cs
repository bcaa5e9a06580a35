/*
 * Wraps a list of Link objects that lives in native memory behind the .NET IList<Link> interface,
 * so every read, write and search is forwarded through DordeRoNativePINVOKE to native code. Each
 * forwarding method makes the native call and then checks SWIGPendingException, rethrowing any
 * exception the native side recorded, so native errors surface as .NET exceptions at the call
 * site. The wrapper holds a HandleRef to the native list plus a flag saying whether it owns that
 * memory, and Dispose or the finalizer frees owned memory once and then zeroes the handle.
 * Conversions to and from arrays and List<Link> copy element by element, and the nested enumerator
 * reads items through the indexer while watching Count for changes.
 */
namespace DordeRo.Model.Pdf.Pages.Plumbing {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;


public class LinksCollection : IDisposable, IEnumerable, IList<Link> {
  /// <summary>
  /// Handle to the native list, passed to every native call; it becomes IntPtr.Zero once the
  /// wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native list; wrappers built with false just drop
  /// the handle on dispose.
  /// </summary>
  protected bool swigCMemOwn;
  internal object owner;

  /// <summary>
  /// Takes an existing native pointer as is; the public constructors and GetRange/Repeat pass true
  /// here, so the new wrapper owns what the native call created.
  /// </summary>
  internal LinksCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this list to native code; a null collection becomes a zero handle
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(LinksCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LinksCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock so that an explicit Dispose and the finalizer cannot delete the same native
  /// list twice. The ownership flag is cleared before the delete call and the handle is zeroed
  /// afterwards, so any later call finds a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          DordeRoNativePINVOKE.delete_DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  /// <summary>
  /// Starts from an empty native list and appends each element. The foreach casts every element to
  /// Link, so a collection holding anything else throws InvalidCastException partway through, with
  /// the earlier items already added.
  /// </summary>
  public LinksCollection (ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Link o in c)
      this.Add(o);
  }

  /// <summary>
  /// Builds a new owning collection and appends each array item in order; a null array throws
  /// NullReferenceException in the foreach.
  /// </summary>
  public static implicit operator LinksCollection(Link[] inVal) {
    LinksCollection attachedCollection = new LinksCollection();
    foreach ( Link item in inVal ) attachedCollection.Add(item);
    return attachedCollection;
  }

  /// <summary>
  /// Allocates an array of the current Count and fills it through CopyTo, so the array is a
  /// snapshot and later changes to the collection do not reach it.
  /// </summary>
  public static implicit operator Link[] (LinksCollection inVal) {
    Link[] result = new Link[inVal.Count];
    inVal.CopyTo(result);
    return result;
  }




  public static implicit operator LinksCollection(List<Link> inVal) {
    LinksCollection attachedCollection = new LinksCollection();
    foreach ( Link item in inVal ) attachedCollection.Add(item);
    return attachedCollection;
  }

  
  /// <summary>
  /// Goes through this type's IEnumerable&lt;Link&gt;, so items are read one by one with the nested
  /// enumerator.
  /// </summary>
  public static implicit operator List<Link> (LinksCollection inVal) {
    return new List<Link>(inVal);
  }

  public bool IsFixedSize  {
    get {
      return false;
    }
  }

  public bool IsReadOnly  {
    get {
      return false;
    }
  }

  public Link this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }


  /// <summary>
  /// The setter rejects any value below the current size; the comparison of int with uint is done
  /// in long, so a negative value such as -1 is always below size and throws rather than wrapping
  /// to a huge uint.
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
  /// Native size is unsigned and is cast to int here, so Count assumes the list stays below
  /// int.MaxValue items.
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

  public void CopyTo(Link[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(Link[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All arguments are checked before any element is copied, so a bad call leaves the array
  /// untouched. Example: with Count 3, index 1 and count 2 copy items 1 and 2, while index 2 and
  /// count 2 give 4 &gt; 3 and throw. Items are read through getitemcopy rather than getitem, which
  /// the indexer uses.
  /// </summary>
  public void CopyTo(int index, Link[] array, int arrayIndex, int count) {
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

  IEnumerator<Link> System.Collections.Generic.IEnumerable<Link>.GetEnumerator() {
    return new LinksCollectionEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new LinksCollectionEnumerator(this);
  }

  /// <summary>
  /// Returns the concrete enumerator type, so a foreach over a LinksCollection binds here instead
  /// of to the interface methods.
  /// </summary>
  public LinksCollectionEnumerator GetEnumerator() {
    return new LinksCollectionEnumerator(this);
  }

  public void Clear() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_Clear(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(Link x) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_Add(swigCPtr, Link.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_size(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_capacity(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_reserve(swigCPtr, n);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public LinksCollection() : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection__SWIG_0(), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null other is passed to native code as a zero handle through getCPtr.
  /// </summary>
  public LinksCollection(LinksCollection other) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection__SWIG_1(LinksCollection.getCPtr(other)), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public LinksCollection(int capacity) : this(DordeRoNativePINVOKE.new_DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection__SWIG_2(capacity), true) {
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  private Link getitemcopy(int index) {
    Link ret = DordeRoNativePINVOKE.makeLink(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_getitemcopy(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Link getitem(int index) {
    Link ret = DordeRoNativePINVOKE.makeLink(DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_getitem(swigCPtr, index), false);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, Link val) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_setitem(swigCPtr, index, Link.getCPtr(val));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(LinksCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_AddRange(swigCPtr, LinksCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from native code becomes null; otherwise the caller receives a new collection
  /// that owns its native list and should be disposed.
  /// </summary>
  public LinksCollection GetRange(int index, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_GetRange(swigCPtr, index, count);
    LinksCollection ret = (cPtr == IntPtr.Zero) ? null : new LinksCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, Link x) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_Insert(swigCPtr, index, Link.getCPtr(x));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, LinksCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_InsertRange(swigCPtr, index, LinksCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_RemoveAt(swigCPtr, index);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_RemoveRange(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same pointer handling as GetRange: null for a zero pointer, otherwise a new owning collection.
  /// </summary>
  public static LinksCollection Repeat(Link value, int count) {
    IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_Repeat(Link.getCPtr(value), count);
    LinksCollection ret = (cPtr == IntPtr.Zero) ? null : new LinksCollection(cPtr, true);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_Reverse__SWIG_0(swigCPtr);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_Reverse__SWIG_1(swigCPtr, index, count);
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, LinksCollection values) {
    DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_SetRange(swigCPtr, index, LinksCollection.getCPtr(values));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove hand the Link's native handle to native code, so the
  /// matching rule is decided there.
  /// </summary>
  public bool Contains(Link value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_Contains(swigCPtr, Link.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(Link value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_IndexOf(swigCPtr, Link.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(Link value) {
    int ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_LastIndexOf(swigCPtr, Link.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(Link value) {
    bool ret = DordeRoNativePINVOKE.DordeRo_Model_Pdf_Pages_Plumbing_LinksCollection_Remove(swigCPtr, Link.getCPtr(value));
    if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }




  /// <summary>
  /// Detects changes to the collection only by comparing Count with the size taken at construction,
  /// so replacing an item in place keeps enumeration going.
  /// </summary>
  public sealed class LinksCollectionEnumerator : IEnumerator, IEnumerator<Link> {
    private LinksCollection collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Size snapshot taken when enumeration starts; MoveNext and Reset compare the live Count
    /// against it.
    /// </summary>
    private int currentSize;

    public LinksCollectionEnumerator(LinksCollection collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Checks run in order: not started (index -1), past the snapshot size, then a null
    /// currentObject, which MoveNext leaves behind when it returns false.
    /// </summary>
    public Link Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (Link)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Moves only while the next index is in range and Count still equals the snapshot. Example:
    /// snapshot 3, an item added so Count is 4, so MoveNext returns false and clears currentObject
    /// without advancing.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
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
    /// Rewinds before checking the size, so the enumerator is reset even when the modification
    /// exception is thrown.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

}

}
